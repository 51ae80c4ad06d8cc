/* Stand-in for libFsCustomREcmd.dll, the host tooling that builds the recovery environment image
 * (BuildRE): it builds nothing, reports its progress to 100 through the callback and returns 0. */
#include <stdint.h>
#include <unistd.h>

typedef unsigned int (*progress_cb)(unsigned int percent);

unsigned int BuildRE(const uint16_t *srcDir, const uint16_t *dstDir, const uint16_t *bootWim, const uint16_t *bootExe, progress_cb progress)
{
    for (unsigned int percent = 10; percent <= 100; percent += 10) {
        usleep(200000);
        progress(percent);
    }
    return 0;
}
