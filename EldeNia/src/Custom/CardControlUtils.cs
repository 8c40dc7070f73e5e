using System.Runtime.InteropServices;

namespace EldeNia.UIL.Custom
{
    /// <summary>
    /// The Mifare One (M1) desktop reader's library (mwrf32.dll): every call returns 0 on success.
    /// </summary>
    public static class CardControlUtils
    {
        private const string ReaderDll = "mwrf32.dll";

        /// <summary>Opens the reader (port 0-3 for COM1-COM4, 100 for USB); the device handle, negative on failure.</summary>
        [DllImport(ReaderDll, EntryPoint = "rf_init")]
        public static extern int rf_init(short port, int baud);

        [DllImport(ReaderDll, EntryPoint = "rf_exit")]
        public static extern short rf_exit(int icdev);

        /// <summary>Stores a sector's key in the reader (mode 0: key A, set 0).</summary>
        [DllImport(ReaderDll, EntryPoint = "rf_load_key")]
        public static extern short rf_load_key(int icdev, int mode, int secnr, byte[] keybuff);

        /// <summary>Finds a card in the field and gives its serial number.</summary>
        [DllImport(ReaderDll, EntryPoint = "rf_card")]
        public static extern short rf_card(int icdev, int mode, byte[] snr);

        /// <summary>Authenticates a sector with the key loaded for it.</summary>
        [DllImport(ReaderDll, EntryPoint = "rf_authentication")]
        public static extern short rf_authentication(int icdev, int mode, int secnr);

        /// <summary>Reads one 16-byte block.</summary>
        [DllImport(ReaderDll, EntryPoint = "rf_read")]
        public static extern short rf_read(int icdev, int adr, byte[] data);

        [DllImport(ReaderDll, EntryPoint = "rf_beep")]
        public static extern short rf_beep(int icdev, int msec);

        /// <summary>Puts the card to sleep until it leaves the field.</summary>
        [DllImport(ReaderDll, EntryPoint = "rf_halt")]
        public static extern short rf_halt(int icdev);
    }
}
