/* Stand-in for the display functions of user32.dll: a display that these machines lack.
   It keeps one mode, starting at 800x480 landscape, and prints each change it accepts. */
#include <stdio.h>

/* Laid out like the program's DEVMODE (ANSI, 156 bytes). */
struct devmode
{
    char dmDeviceName[32];
    short dmSpecVersion, dmDriverVersion, dmSize, dmDriverExtra;
    int dmFields;
    int dmPositionX, dmPositionY, dmDisplayOrientation, dmDisplayFixedOutput;
    short dmColor, dmDuplex, dmYResolution, dmTTOption, dmCollate;
    char dmFormName[32];
    short dmLogPixels, dmBitsPerPel;
    int dmPelsWidth, dmPelsHeight, dmDisplayFlags, dmDisplayFrequency;
    int dmICMMethod, dmICMIntent, dmMediaType, dmDitherType;
    int dmReserved1, dmReserved2, dmPanningWidth, dmPanningHeight;
};

static int width = 800, height = 480, orientation = 0;

int EnumDisplaySettings(const char *deviceName, int modeNum, struct devmode *dm)
{
    dm->dmPelsWidth = width;
    dm->dmPelsHeight = height;
    dm->dmDisplayOrientation = orientation;
    return 1;
}

/* Width and height must be swapped exactly when the turn is between landscape and
   portrait; any other size is refused with DISP_CHANGE_BADMODE. */
int ChangeDisplaySettings(struct devmode *dm, int flags)
{
    int turns = (dm->dmDisplayOrientation - orientation) % 2 != 0;
    int newWidth = turns ? height : width;
    int newHeight = turns ? width : height;

    if (dm->dmPelsWidth != newWidth || dm->dmPelsHeight != newHeight)
        return -2;
    width = newWidth;
    height = newHeight;
    orientation = dm->dmDisplayOrientation;
    printf("display: %dx%d orientation %d\n", width, height, orientation);
    fflush(stdout);
    return 0;
}
