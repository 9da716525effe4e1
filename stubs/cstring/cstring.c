/*
 * Stand-in for the native cstring.dll that Parser/DllString calls, which no package serves.
 * Built with gcc into libcstring.so beside the assembly, where Mono finds it for "cstring.dll".
 * Number to text and text to number through the C library; StrStr and StrChr give the index of
 * a substring or a character, -1 when absent; StrLastI gives the index at which the previous
 * StrToF, StrToD or StrToL stopped reading.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static short gLastIndex;

/* The text goes back through the ref string: the old buffer is freed and a new one is taken
   with malloc, which Mono's marshaller frees. */
void DToStr(double aValue, char **aOut)
{
	char cText[32];
	snprintf(cText, sizeof cText, "%.15g", aValue);
	free(*aOut);
	*aOut = strdup(cText);
}

float StrToF(const char *aString)
{
	char *cEnd;
	float cValue = strtof(aString, &cEnd);
	gLastIndex = (short)(cEnd - aString);
	return cValue;
}

double StrToD(const char *aString)
{
	char *cEnd;
	double cValue = strtod(aString, &cEnd);
	gLastIndex = (short)(cEnd - aString);
	return cValue;
}

int StrToL(const char *aString)
{
	char *cEnd;
	long cValue = strtol(aString, &cEnd, 10);
	gLastIndex = (short)(cEnd - aString);
	return (int)cValue;
}

short StrLastI(void)
{
	return gLastIndex;
}

short StrStr(const char *aString, const char *aSubString)
{
	const char *cFound = strstr(aString, aSubString);
	return cFound ? (short)(cFound - aString) : -1;
}

short StrChr(const char *aString, char aChr)
{
	const char *cFound = strchr(aString, aChr);
	return cFound ? (short)(cFound - aString) : -1;
}
