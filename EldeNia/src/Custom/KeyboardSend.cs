/*
 * Sends synthetic keyboard input to Windows through the user32 functions keybd_event and
 * GetKeyState. Keys are identified by a byte-backed enum whose values are passed straight to
 * keybd_event. Callers can read a key's toggle state, press or release a key on its own, tap a key
 * once or twice, or hold two keys together as a chord. Keys given by name are parsed against the
 * enum first, and names that do not match are ignored.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace EldeNia.UIL.Custom
{
    internal class KeyboardSend
    {
        /// <summary>
        /// These are the standard keybd_event flag bits, so the release calls below pass 3
        /// (extended and key-up together).
        /// </summary>
        private const uint KEYEVENTF_EXTENDEDKEY = 1;
        private const uint KEYEVENTF_KEYUP = 2;

        /// <summary>
        /// Key_0 to Key_9 and A to Z equal the ASCII codes of '0'-'9' and 'A'-'Z'. The lowercase
        /// key_ entries are separate keys that differ only in case, and Enum.TryParse below is
        /// case-sensitive, so "key_1" and "Key_1" select different keys.
        /// </summary>
        public enum EnumVirtualKey : byte
        {
            //조정키
            VK_NUMLOCK = 0x90,
            VK_SCROLL = 0x91,
            VK_CAPITAL = 0x14,
            VK_BACK = 0x08,
            VK_OEM_CLEAR = 254,
            VK_CLEAR = 12,
            VK_RETURN = 13,
            VK_ESCAPE = 27,
            VK_SHIFT = 16,
            VK_CTRL = 17,
            VK_ALT = 18,

            VK_POINT = 110,
            VK_SEPARATOR = 109,
            VK_ADD = 107,

            VK_OEM_1 = 186,
            VK_OEM_2 = 222,
            VK_SPACE = 0x20,
            VK_OEM_COMMA = 188,
            //숫자키
            Key_0 = 0x30,
            Key_1 = 0x31,
            Key_2 = 0x32,
            Key_3 = 0x33,
            Key_4 = 0x34,
            Key_5 = 0x35,
            Key_6 = 0x36,
            Key_7 = 0x37,
            Key_8 = 0x38,
            Key_9 = 0x39,

            //알파벳
            A = 0x41,
            B = 0x42,
            C = 0x43,
            D = 0x44,
            E = 0x45,
            F = 0x46,
            G = 0x47,
            H = 0x48,
            I = 0x49,
            J = 0x4A,
            K = 0x4B,
            L = 0x4C,
            M = 0x4D,
            N = 0x4E,
            O = 0x4F,
            P = 0x50,
            Q = 0x51,
            R = 0x52,
            S = 0x53,
            T = 0x54,
            U = 0x55,
            V = 0x56,
            W = 0x57,
            X = 0x58,
            Y = 0x59,
            Z = 0x5A,

            //넘버패드 버튼
            key_0 = 0x60,
            key_1 = 0x61,
            key_2 = 0x62,
            key_3 = 0x63,
            key_4 = 0x64,
            key_5 = 0x65,
            key_6 = 0x66,
            key_7 = 0x67,
            key_8 = 0x68,
            key_9 = 0x69,

            //펑션버튼
            F1 = 0x70,
            F2 = 0x71,
            F3 = 0x72,
            F4 = 0x73,
            F5 = 0x74,
            F6 = 0x75,
            F7 = 0x76,
            F8 = 0x77,
            F9 = 0x78,
            F10 = 0x79,
            F11 = 0x7A,
            F12 = 0x7B,
        }

        [DllImport("user32.dll")]
        private static extern short GetKeyState(int nVirtKey);

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, uint dwExtraInfo);

        public static bool GetState(EnumVirtualKey key)
        {
            // GetKeyState puts the toggle in the low bit and the held-down state in the high bit.
            // The result is true only when the key is toggled on and not held: 1 gives true, while
            // a key that is toggled and held returns a negative value and gives false.
            return GetKeyState((byte)key) == 1;
        }

        public static void SetState(EnumVirtualKey key, bool state) //설정된 상태까지 이벤트 발생 
        {
            // A single press-and-release pair is sent only when the read state differs from the
            // requested one, and one such pair flips the toggle.
            if (state != GetState(key))
            {
                keybd_event((byte)key, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
                keybd_event((byte)key, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
            }
        }
        
        public static void PushKeyDown(EnumVirtualKey key)
        {
            keybd_event((byte)key, 0x45, KEYEVENTF_EXTENDEDKEY, 0);
        }

        public static void PushKeyUp(EnumVirtualKey key)
        {
            keybd_event((byte)key, 0x45, KEYEVENTF_EXTENDEDKEY | KEYEVENTF_KEYUP, 0);
        }

        public static void PushKey(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                return;
            }

            EnumVirtualKey key;
            // TryParse also accepts numeric strings, so "65" resolves to A. IsDefined then rejects
            // numbers that match no member, such as "200". A null name also fails to parse.
            if (Enum.TryParse(name, out key) && Enum.IsDefined(typeof(EnumVirtualKey), key))
            {
                // The requested state is the negation of the state just read, so a tap is sent
                // unless the state changes between the two reads.
                SetState(key, !GetState(key));//값을 반전하여 exchange 한다.
            }
        }

        public static void PushDoubleKey(EnumVirtualKey key)
        {
            // Each call reads the state again and asks for its opposite, giving two taps. For
            // example, Caps Lock off becomes on and then off, so the net state is unchanged.
            SetState(key, !GetState(key));
            SetState(key, !GetState(key));
        }
        public static void PushTeamKeys(string teamName1, string teamName2)
        {

            // These flags record which keys actually went down, so only those keys are released
            // later.
            bool flage_team1 = false;
            bool flage_team2 = false;
            EnumVirtualKey key1;
            if (Enum.TryParse(teamName1, out key1) && Enum.IsDefined(typeof(EnumVirtualKey), key1))
            {
                PushKeyDown(key1);
                flage_team1 = true;
            }

            EnumVirtualKey key2;
            if (Enum.TryParse(teamName2, out key2) && Enum.IsDefined(typeof(EnumVirtualKey), key2))
            {
                PushKeyDown(key2);
                flage_team2 = true;
            }
            // Both keys are released only after both are down, so the pair acts as a chord. For
            // example, "VK_CTRL" and "C" give Ctrl down, C down, Ctrl up, C up.
            if(flage_team1)
                PushKeyUp(key1);
            if (flage_team2)
                PushKeyUp(key2);

        }
    }

   
}
