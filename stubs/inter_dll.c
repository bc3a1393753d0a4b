/* Stand-in for inter_dll, the client of the maker's recharge (billing) service, which can't be had here.
 * As a billing stand-in it answers unpaid: every card gets a failure reply. Only a test's own call to
 * inter_dll_set_paid makes it answer paid. The reply is malloc'd UTF-8; Mono frees it. */
#include <string.h>

static int paid = 0;

void inter_dll_set_paid(int on)
{
    paid = on;
}

char *soft_paymoney(const char *vip_name, const char *vip_password, const char *card_number, const char *card_password)
{
    return strdup(paid ? "充值" "成功" : "充值" "失败");
}
