/* Stand-in for the pointer driver oqomouse.dll, which these machines lack:
   it prints the pointer mode it is given instead of turning a pointing device. */
#include <stdio.h>

void SetPointerMode(unsigned char mode)
{
    printf("pointer mode %d\n", mode);
    fflush(stdout);
}
