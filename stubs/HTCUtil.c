/*
 * Stand-in for the HTC backlight library HTCUtil.dll, not a rebuild of it: built as
 * libHTCUtil.so so that Mono loads it for [DllImport("HTCUtil.dll")]. Only the functions
 * FastSettings calls. It keeps the brightness on battery it is given, answers from it, and
 * prints each call on stderr.
 */
#include <stdio.h>

static int on_battery_level = 5;

int HTCUtilGetOnBatteryBrightnessLevel(int *level)
{
	*level = on_battery_level;
	fprintf(stderr, "HTCUtil: HTCUtilGetOnBatteryBrightnessLevel() = %d\n", on_battery_level);
	return 1;
}

int HTCUtilSetOnBatteryBrightnessLevel(int *level)
{
	on_battery_level = *level;
	fprintf(stderr, "HTCUtil: HTCUtilSetOnBatteryBrightnessLevel(%d)\n", on_battery_level);
	return 1;
}
