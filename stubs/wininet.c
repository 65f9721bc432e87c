/*
 * Stand-in for Windows' wininet.dll on Linux: only InternetGetConnectedState, the one function
 * the game imports. It reports the machine as connected when a network interface other than
 * loopback is up. The build compiles it to libwininet.so beside the program, where Mono finds
 * it for "wininet.dll".
 */
#include <ifaddrs.h>
#include <net/if.h>
#include <stddef.h>

#define INTERNET_CONNECTION_LAN 0x02

int InternetGetConnectedState(int *connectionDescription, int reservedValue)
{
    struct ifaddrs *list, *item;
    int connected = 0;

    (void)reservedValue;
    if (getifaddrs(&list) == 0)
    {
        for (item = list; item != NULL; item = item->ifa_next)
            if ((item->ifa_flags & IFF_UP) && !(item->ifa_flags & IFF_LOOPBACK))
                connected = 1;
        freeifaddrs(list);
    }
    *connectionDescription = connected ? INTERNET_CONNECTION_LAN : 0;
    return connected;
}
