/*
 * Stand-in for the phone's system library coredll.dll, not a rebuild of it: built as
 * libcoredll.so so that Mono loads it for [DllImport("coredll.dll")]. Only the functions
 * FastSettings calls. It keeps the wave-out volume and the installed keyboard hook, answers
 * from them, and prints each call on stderr. The windows are Mono's, so the stand-in has
 * none of its own: FindWindow finds none, and ShowWindow and SetForegroundWindow are only
 * printed.
 *
 * It also stands in for the hardware keys: while a hook is installed, each virtual-key code
 * read from standard input, one a line, reaches the hook as key-down then key-up (messages
 * 256 and 257), from the stand-in's own thread.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>

typedef int (*HOOKPROC)(int code, intptr_t wParam, void *lParam);

typedef struct {
	uint32_t vkCode, scanCode, flags, time;
	uintptr_t dwExtraInfo;
} KBDLLHOOKSTRUCT;

#define WM_KEYDOWN 256
#define WM_KEYUP 257
#define LLKHF_UP 0x80

static uint32_t wave_volume = 0xFFFFFFFF;
static HOOKPROC hook;
static int reading_keys;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

void *FindWindow(const char *class_name, const char *window_name)
{
	fprintf(stderr, "coredll: FindWindow(%s, \"%s\") = 0\n", class_name ? class_name : "NULL",
		window_name ? window_name : "");
	return NULL;
}

int SetForegroundWindow(void *hwnd)
{
	fprintf(stderr, "coredll: SetForegroundWindow(%p)\n", hwnd);
	return hwnd != NULL;
}

int ShowWindow(void *hwnd, int cmd_show)
{
	fprintf(stderr, "coredll: ShowWindow(%p, %d)\n", hwnd, cmd_show);
	return 1;
}

int waveOutGetVolume(void *hwo, uint32_t *volume)
{
	*volume = wave_volume;
	fprintf(stderr, "coredll: waveOutGetVolume(%p) = 0x%08X\n", hwo, wave_volume);
	return 0;
}

int waveOutSetVolume(void *hwo, uint32_t volume)
{
	wave_volume = volume;
	fprintf(stderr, "coredll: waveOutSetVolume(%p, 0x%08X)\n", hwo, volume);
	return 0;
}

static void *read_keys(void *unused)
{
	char line[64];
	KBDLLHOOKSTRUCT key = { 0 };
	HOOKPROC proc;

	while (fgets(line, sizeof line, stdin)) {
		if (sscanf(line, "%u", &key.vkCode) != 1)
			continue;
		pthread_mutex_lock(&lock);
		proc = hook;
		pthread_mutex_unlock(&lock);
		fprintf(stderr, "coredll: key %u%s\n", key.vkCode, proc ? "" : ", no hook installed");
		if (!proc)
			continue;
		key.flags = 0;
		proc(0, WM_KEYDOWN, &key);
		key.flags = LLKHF_UP;
		proc(0, WM_KEYUP, &key);
	}
	pthread_mutex_lock(&lock);
	reading_keys = 0;
	pthread_mutex_unlock(&lock);
	return NULL;
}

void *SetWindowsHookEx(int id_hook, HOOKPROC proc, void *instance, uint32_t thread_id)
{
	pthread_t reader;

	pthread_mutex_lock(&lock);
	hook = proc;
	if (!reading_keys && pthread_create(&reader, NULL, read_keys, NULL) == 0) {
		pthread_detach(reader);
		reading_keys = 1;
	}
	pthread_mutex_unlock(&lock);
	fprintf(stderr, "coredll: SetWindowsHookEx(%d, %p, %p, %u) = %p\n", id_hook, (void *)proc,
		instance, thread_id, (void *)&hook);
	return &hook;
}

int CallNextHookEx(void *hhk, int code, intptr_t wParam, void *lParam)
{
	fprintf(stderr, "coredll: CallNextHookEx(%p, %d, %ld, vkCode %u)\n", hhk, code, (long)wParam,
		((KBDLLHOOKSTRUCT *)lParam)->vkCode);
	return 0;
}

int UnhookWindowsHookEx(void *hhk)
{
	int found = hhk == &hook;

	pthread_mutex_lock(&lock);
	if (found)
		hook = NULL;
	pthread_mutex_unlock(&lock);
	fprintf(stderr, "coredll: UnhookWindowsHookEx(%p) = %d\n", hhk, found);
	return found;
}
