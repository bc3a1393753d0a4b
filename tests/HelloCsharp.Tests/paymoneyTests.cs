/*
 * Drives the paymoney window through its own controls. One test checks that the name box shows
 * global.global_name and that button2 disposes the window. The other fills the card fields, clicks
 * bt_vip_pay and reads the message box text, before and after inter_dll is switched to answer
 * paid.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using HelloCsharp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HelloCsharp.Tests
{
    public class paymoneyTests
    {
        // The stand-in's test-only switch (stubs/inter_dll.c).
        [DllImport("inter_dll")]
        static extern void inter_dll_set_paid(int on);

        /// <summary>
        /// Searches nested containers too, and Single throws unless exactly one control has that
        /// name.
        /// </summary>
        static Control Find(Form form, string name)
        {
            return form.Controls.Find(name, true).Single();
        }

        // Clicks 充值 on the shown window and returns the text of the message box it opens.
        static string Pay(paymoney form)
        {
            Find(form, "tb_vip_password").Text = "secret";
            Find(form, "tb_vip_kahao").Text = "card-0001";
            Find(form, "tb_vip_kami").Text = "card-pass";
            string text = null;
            // A Forms timer ticks only while a message loop runs, so it fires while the click is
            // still showing its box. It polls every 200 ms and stops first so the box is read
            // once. It then takes the private msgbox_text by reflection and closes the box so
            // PerformClick can return.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) return;
                timer.Stop();
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            ((Button)Find(form, "bt_vip_pay")).PerformClick();
            timer.Dispose();
            return text;
        }

        [Fact]
        public void Window_shows_the_signed_in_name_and_closes()
        {
            global.global_name = "张三";
            paymoney form = new paymoney();
            form.Show();
            Assert.Equal("张三", Find(form, "tb_vip_name").Text);
            ((Button)Find(form, "button2")).PerformClick();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void Pay_fails_unless_the_service_answers_paid()
        {
            paymoney form = new paymoney();
            form.Show();
            try
            {
                Assert.Equal("充值失败", Pay(form));
                inter_dll_set_paid(1);
                Assert.Equal("充值成功", Pay(form));
            }
            finally
            {
                // Switching back in finally keeps the paid answer from reaching later tests, which
                // the disabled parallelization runs one at a time.
                inter_dll_set_paid(0);
                form.Close();
            }
        }
    }
}
