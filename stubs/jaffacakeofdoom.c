/*
 * Stand-in for the native hook library jaffacakeofdoom.dll, which is Windows-only and works on
 * the game's window. This one only appends a line per call to jaffacakeofdoom.log in the
 * working directory, so that Start, Stop and Exit can be followed on any machine.
 */
#include <stdio.h>

static void logline(const char *text, int width, int height)
{
	FILE *log = fopen("jaffacakeofdoom.log", "a");
	if (log == NULL)
		return;
	fprintf(log, text, width, height);
	fclose(log);
}

void Install(void)
{
	logline("Install\n", 0, 0);
}

void UnInstall(void)
{
	logline("UnInstall\n", 0, 0);
}

void SetRes(int Width, int Height)
{
	logline("SetRes %dx%d\n", Width, Height);
}
