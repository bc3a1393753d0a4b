/*
 * A recharge dialog that prefills the user name from global.global_name and, on the pay button,
 * passes the four text box values to the native soft_paymoney export; it reports success only if
 * the reply contains the success phrase.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace HelloCsharp
{
    public class paymoney : Form
    {
        private IContainer components = null;
        private TextBox tb_vip_kami;
        private Label label3;
        private TextBox tb_vip_kahao;
        private TextBox tb_vip_password;
        private Label label2;
        private TextBox tb_vip_name;
        private Label label4;
        private Label label1;
        private Button button2;
        private Button bt_vip_pay;

        /// <summary>
        /// The export takes the user name, user password, card number and card password, in that
        /// order.
        /// </summary>
        [DllImport("inter_dll")]
        public static extern string soft_paymoney(string vip_用户名, string vip_充值用户密码, string vip_充值卡号, string vip_充值密码);
        public paymoney()
        {
            InitializeComponent();

            tb_vip_name.Text = global.global_name;
            
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }



        private void bt_vip_pay_Click(object sender, EventArgs e)
        {
            try
            {
                string str = soft_paymoney(tb_vip_name.Text, tb_vip_password.Text, tb_vip_kahao.Text, tb_vip_kami.Text);
                // This is a substring match, so a reply with "充值成功" anywhere in it counts as
                // success.
                if(str.Contains("充值" + "成功")==true)
                {
                    MessageBox.Show("充值" + "成功", "充值软件");
                }
                else
                {
                    MessageBox.Show("充值" + "失败", "充值软件");
                }
               
            }
             catch (Exception ex)
                {
                    // A null reply makes Contains throw and lands here, so it is reported like a
                    // refused recharge.
                    MessageBox.Show("充值" + "失败", "充值软件");
                }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(paymoney));
            this.tb_vip_kami = new TextBox();
            this.label3 = new Label();
            this.tb_vip_kahao = new TextBox();
            this.tb_vip_password = new TextBox();
            this.label2 = new Label();
            this.tb_vip_name = new TextBox();
            this.label4 = new Label();
            this.label1 = new Label();
            this.button2 = new Button();
            this.bt_vip_pay = new Button();
            this.SuspendLayout();
            // 
            // tb_vip_kami
            // 
            this.tb_vip_kami.Location = new Point(87, 132);
            this.tb_vip_kami.Name = "tb_vip_kami";
            this.tb_vip_kami.Size = new Size(186, 21);
            this.tb_vip_kami.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(23, 135);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 12;
            this.label3.Text = "充值密码：";
            // 
            // tb_vip_kahao
            // 
            this.tb_vip_kahao.Location = new Point(87, 95);
            this.tb_vip_kahao.Name = "tb_vip_kahao";
            this.tb_vip_kahao.Size = new Size(186, 21);
            this.tb_vip_kahao.TabIndex = 15;
            // 
            // tb_vip_password
            // 
            this.tb_vip_password.Location = new Point(87, 59);
            this.tb_vip_password.Name = "tb_vip_password";
            this.tb_vip_password.PasswordChar = '*';
            this.tb_vip_password.Size = new Size(186, 21);
            this.tb_vip_password.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(23, 98);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "充值卡号：";
            // 
            // tb_vip_name
            // 
            this.tb_vip_name.Location = new Point(87, 22);
            this.tb_vip_name.Name = "tb_vip_name";
            this.tb_vip_name.Size = new Size(186, 21);
            this.tb_vip_name.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(23, 62);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "用户密码：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(23, 25);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 9;
            this.label1.Text = "用 户 名：";
            // 
            // button2
            // 
            this.button2.Location = new Point(169, 184);
            this.button2.Name = "button2";
            this.button2.Size = new Size(79, 42);
            this.button2.TabIndex = 7;
            this.button2.Text = "关闭";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // bt_vip_pay
            // 
            this.bt_vip_pay.Location = new Point(56, 184);
            this.bt_vip_pay.Name = "bt_vip_pay";
            this.bt_vip_pay.Size = new Size(79, 42);
            this.bt_vip_pay.TabIndex = 6;
            this.bt_vip_pay.Text = "充值";
            this.bt_vip_pay.UseVisualStyleBackColor = true;
            this.bt_vip_pay.Click += new EventHandler(this.bt_vip_pay_Click);
            // 
            // paymoney
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightSteelBlue;
            this.ClientSize = new Size(309, 252);
            this.Controls.Add(this.tb_vip_kami);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_vip_kahao);
            this.Controls.Add(this.tb_vip_password);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tb_vip_name);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.bt_vip_pay);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "paymoney";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "充值软件";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
