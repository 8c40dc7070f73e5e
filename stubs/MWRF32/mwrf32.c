/*
 * STAND-IN for mwrf32.dll, the Mifare One (M1) desktop reader's library, which these machines
 * can't have. Not part of the product: it takes the calls CardControlUtils makes (same names and
 * arguments) and reads the card from a file instead of the air: $MWRF32_CARD, or mwrf32_card.bin
 * in the current folder, the 64 blocks of 16 bytes of a 1K card (block 0 starts with the serial
 * number). A card is on the reader while the file exists; rf_halt puts it to sleep until the file
 * is written again or taken away and put back, as a real card sleeps until it leaves the field.
 * Build: gcc -shared -fPIC -o libmwrf32.so stubs/MWRF32/mwrf32.c  (then put libmwrf32.so next to
 * EldeNia.exe or on LD_LIBRARY_PATH; Mono finds it for "mwrf32.dll").
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

#define BLOCKS 64
#define SECTORS 16

static int opened;
static int keyLoaded[SECTORS];
static int authenticated = -1;
static time_t haltedTime = -1;
static unsigned char card[BLOCKS * 16];

static const char *card_file(void)
{
    const char *name = getenv("MWRF32_CARD");
    return name ? name : "mwrf32_card.bin";
}

/* loads the card when one is on the reader; its file's change time, or -1 */
static time_t load_card(void)
{
    struct stat st;
    FILE *f;
    if (stat(card_file(), &st) != 0)
    {
        haltedTime = -1;
        return -1;
    }
    f = fopen(card_file(), "rb");
    if (!f)
        return -1;
    memset(card, 0, sizeof(card));
    fread(card, 1, sizeof(card), f);
    fclose(f);
    return st.st_mtime;
}

int rf_init(short port, int baud)
{
    opened = 1;
    memset(keyLoaded, 0, sizeof(keyLoaded));
    return 1; /* the device handle */
}

short rf_exit(int icdev)
{
    opened = 0;
    return 0;
}

short rf_load_key(int icdev, int mode, int secnr, unsigned char *keybuff)
{
    if (!opened || secnr < 0 || secnr >= SECTORS)
        return 1;
    keyLoaded[secnr] = 1;
    return 0;
}

short rf_card(int icdev, int mode, unsigned char *snr)
{
    time_t t;
    if (!opened)
        return 1;
    t = load_card();
    if (t < 0 || (mode == 0 && t == haltedTime))
        return 1;
    authenticated = -1;
    memcpy(snr, card, 4);
    snr[4] = 0;
    return 0;
}

short rf_authentication(int icdev, int mode, int secnr)
{
    if (!opened || secnr < 0 || secnr >= SECTORS || !keyLoaded[secnr])
        return 1;
    authenticated = secnr;
    return 0;
}

short rf_read(int icdev, int adr, unsigned char *data)
{
    if (!opened || adr < 0 || adr >= BLOCKS || adr / 4 != authenticated)
        return 1;
    memcpy(data, card + adr * 16, 16);
    return 0;
}

short rf_beep(int icdev, int msec)
{
    return opened ? 0 : 1;
}

short rf_halt(int icdev)
{
    if (!opened)
        return 1;
    haltedTime = load_card();
    authenticated = -1;
    return 0;
}
