/* Stand-in for the accelerometer driver oqoaccel.dll, which these machines lack.
   The tilt is read on each call from the file named by OQOACCEL_TILT: "X Y" on the
   program's 1-1000 scale, anything after them ignored. No variable or no file: no tilt. */
#include <stdio.h>
#include <stdlib.h>

static void read_tilt(int *x, int *y)
{
    const char *path = getenv("OQOACCEL_TILT");
    FILE *f = path ? fopen(path, "r") : NULL;
    *x = *y = 0;
    if (f == NULL)
        return;
    if (fscanf(f, "%d %d", x, y) != 2)
        *x = *y = 0;
    fclose(f);
}

int InitializeAccelerometer(void)
{
    return 1;
}

void UninitializeAccelerometer(void)
{
}

short GetX(void)
{
    int x, y;
    read_tilt(&x, &y);
    return (short)x;
}

short GetY(void)
{
    int x, y;
    read_tilt(&x, &y);
    return (short)y;
}
