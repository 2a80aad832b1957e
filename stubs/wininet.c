/*
 * Stand-in for Windows' wininet.dll, which does not exist off Windows.
 * Generale.InternetConnesso calls InternetGetConnectedState through
 * [DllImport("wininet.dll")]; the build compiles this file into
 * libwininet.so beside the program, where Mono finds it for that name.
 * It does the real check: connected when a network interface other than
 * loopback is up and running.
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *flags, int reserved)
{
    struct ifaddrs *list, *i;
    int connected = 0;

    (void)reserved;
    if (getifaddrs(&list) == 0) {
        for (i = list; i != NULL; i = i->ifa_next)
            if ((i->ifa_flags & IFF_UP) && (i->ifa_flags & IFF_RUNNING) && !(i->ifa_flags & IFF_LOOPBACK))
                connected = 1;
        freeifaddrs(list);
    }
    if (flags != NULL)
        *flags = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
