/* Stand-in for Windows' winmm.dll, the sound device: the MCI strings FlyClock sends. An opened file
   is kept under its alias; "play" says on stderr which file it sounds, as no device is behind it. */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define DEVICES 16

static struct
{
	char alias[64];
	char file[1024];
} devices[DEVICES];

static const struct
{
	int code;
	const char *text;
} errors[] = {
	{ 261, "The specified command is not recognized." },
	{ 263, "The specified device is not open or is not recognized." },
	{ 264, "There is not enough memory available for this task." },
	{ 275, "Cannot find the specified file." },
	{ 289, "The specified alias is already in use." },
};

/* The device open under alias; "" finds a free one. */
static int find(const char *alias)
{
	for (int i = 0; i < DEVICES; i++)
		if (strcmp(devices[i].alias, alias) == 0)
			return i;
	return -1;
}

int mciSendString(const char *command, char *ret, unsigned int retlen, void *callback)
{
	char file[1024], alias[64];
	int i;
	if (sscanf(command, "open \"%1023[^\"]\" alias %63s", file, alias) == 2)
	{
		if (access(file, R_OK) != 0)
			return 275;
		if (find(alias) >= 0)
			return 289;
		if ((i = find("")) < 0)
			return 264;
		strcpy(devices[i].alias, alias);
		strcpy(devices[i].file, file);
		return 0;
	}
	if (sscanf(command, "play %63s", alias) == 1 || sscanf(command, "close %63s", alias) == 1)
	{
		if ((i = find(alias)) < 0)
			return 263;
		if (command[0] == 'p')
			fprintf(stderr, "winmm: play %s\n", devices[i].file);
		else
			devices[i].alias[0] = 0;
		return 0;
	}
	return 261;
}

int mciGetErrorString(int code, char *buf, int len)
{
	for (size_t i = 0; i < sizeof(errors) / sizeof(errors[0]); i++)
		if (errors[i].code == code && len > 0)
		{
			snprintf(buf, len, "%s", errors[i].text);
			return 1;
		}
	return 0;
}
