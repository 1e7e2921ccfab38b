/*
 * Stand-in for winmm.dll's PlaySound, the Windows sound device, which does not
 * exist off Windows. Built as libwinmm.so beside RoboconTimer.exe, where Mono
 * finds it for [DllImport("winmm.dll")]. It plays nothing: it checks the call
 * and prints one line for it on stderr.
 */
#include <stdio.h>
#include <string.h>

#define SND_MEMORY 0x0004
#define SND_PURGE 0x0040

int PlaySound(const unsigned char *pszSound, void *hmod, unsigned int fdwSound)
{
    (void)hmod;
    if ((fdwSound & SND_PURGE) && pszSound == NULL) {
        fprintf(stderr, "PlaySound: purge (flags 0x%x)\n", fdwSound);
        return 1;
    }
    if ((fdwSound & SND_MEMORY) && pszSound != NULL
        && memcmp(pszSound, "RIFF", 4) == 0 && memcmp(pszSound + 8, "WAVE", 4) == 0) {
        unsigned int size = pszSound[4] | pszSound[5] << 8 | pszSound[6] << 16 | (unsigned int)pszSound[7] << 24;
        fprintf(stderr, "PlaySound: WAV of %u bytes from memory (flags 0x%x)\n", size + 8, fdwSound);
        return 1;
    }
    fprintf(stderr, "PlaySound: not a WAV (flags 0x%x)\n", fdwSound);
    return 0;
}
