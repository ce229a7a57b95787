/*
 * Stand-in for the phone's shell library aygshell.dll, not a rebuild of it: built as
 * libaygshell.so so that Mono loads it for [DllImport("aygshell.dll")]. Only the function
 * FastSettings calls. It keeps the sound type it is given and prints each call on stderr.
 */
#include <stdint.h>
#include <stdio.h>

typedef struct {
	uint16_t szPathName[260];
	uint16_t szDisplayName[260];
	int sstType;
} SNDFILEINFO;

static const char *sound_types[] = { "on", "file", "vibrate", "none" };
static int sound_type;

int SndSetSound(int sound_event, const SNDFILEINFO *info, int suppress_ui)
{
	int was = sound_type;

	sound_type = info->sstType;
	fprintf(stderr, "aygshell: SndSetSound(%d, %s, %d), was %s\n", sound_event,
		sound_types[sound_type & 3], suppress_ui, sound_types[was & 3]);
	return 0;
}
