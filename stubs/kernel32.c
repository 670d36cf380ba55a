/*
 * Stand-in for the Windows system library kernel32, built as libkernel32.so so that mono finds it
 * for DllImport("kernel32"). Only GetTickCount, which PrintCtrl_Function imports: milliseconds
 * from a monotonic clock, wrapping at 2^32 like the Windows call.
 */
#include <stdint.h>
#include <time.h>

uint32_t GetTickCount(void)
{
    struct timespec ts;

    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (uint32_t)(ts.tv_sec * 1000ULL + ts.tv_nsec / 1000000);
}
