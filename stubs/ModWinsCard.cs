// Stand-in for the PC/SC (winscard) API of an ACS ACR122 reader with one MIFARE Classic 1K card.
// These machines have no reader and no card: the card is a 1024-byte image in the file named by
// the MIFARE_CARD environment variable (card.mfd in the working directory by default), and it is on
// the reader while that file exists. Only the members that Common calls are here.
using System;
using System.IO;
using System.Text;

namespace VisitorManagementSystem
{
    public class ModWinsCard
    {
        public const int SCARD_S_SUCCESS = 0;
        public const int SCARD_SCOPE_USER = 0;
        public const int SCARD_SHARE_SHARED = 2;
        public const int SCARD_PROTOCOL_T0 = 1;
        public const int SCARD_PROTOCOL_T1 = 2;
        public const int SCARD_STATE_PRESENT = 0x20;
        public const int SCARD_STATE_EMPTY = 0x10;

        public const int SCARD_E_INVALID_HANDLE = unchecked((int)0x80100003);
        public const int SCARD_E_INSUFFICIENT_BUFFER = unchecked((int)0x80100008);
        public const int SCARD_E_UNKNOWN_READER = unchecked((int)0x80100009);
        public const int SCARD_E_NO_SMARTCARD = unchecked((int)0x8010000C);
        public const int SCARD_W_REMOVED_CARD = unchecked((int)0x80100069);

        public struct SCARD_IO_REQUEST
        {
            public int dwProtocol;
            public int cbPciLength;
        }

        public struct SCARD_READERSTATE
        {
            public string szReader;
            public int dwEventState;
        }

        public const string ReaderName = Common.PICCREADERNAME + " PICC Interface 00 00";

        const int CardSize = 1024;
        static readonly byte[] FactoryTrailer = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x07, 0x80, 0x69, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        static readonly byte[][] readerKeys = new byte[0x21][];
        static int lastContext, cardHandle, authSector = -1;

        /// <summary>
        /// The card image file: MIFARE_CARD, else card.mfd in the working directory.
        /// </summary>
        public static string CardFile
        {
            get { return Environment.GetEnvironmentVariable("MIFARE_CARD") ?? "card.mfd"; }
        }

        /// <summary>
        /// The scope is ignored and each call just gives the next number; the real call asks the
        /// smart card resource manager for a context.
        /// </summary>
        public static int SCardEstablishContext(int dwScope, int pvReserved1, int pvReserved2, ref int phContext)
        {
            phContext = ++lastContext;
            return SCARD_S_SUCCESS;
        }

        /// <summary>
        /// With a null buffer only the length is set; otherwise the reader's name, ending in two NULs.
        /// </summary>
        public static int SCardListReaders(int hContext, byte[] mszGroups, byte[] mszReaders, ref int pcchReaders)
        {
            byte[] names = Encoding.ASCII.GetBytes(ReaderName + "\0\0");
            if (mszReaders != null)
            {
                if (mszReaders.Length < names.Length) return SCARD_E_INSUFFICIENT_BUFFER;
                Array.Copy(names, mszReaders, names.Length);
            }
            pcchReaders = names.Length;
            return SCARD_S_SUCCESS;
        }

        public static int SCardConnect(int hContext, string szReader, int dwShareMode, int dwPreferredProtocols, ref int phCard, ref int pdwActiveProtocol)
        {
            // Share mode and preferred protocols are ignored and T1 is always reported, whereas
            // the real call negotiates a protocol with the card.
            if (szReader != ReaderName) return SCARD_E_UNKNOWN_READER;
            if (!File.Exists(CardFile)) return SCARD_E_NO_SMARTCARD;
            phCard = cardHandle = hContext * 0x100 + 1;
            pdwActiveProtocol = SCARD_PROTOCOL_T1;
            authSector = -1;
            return SCARD_S_SUCCESS;
        }

        public static int SCardGetStatusChange(int hContext, int dwTimeout, ref SCARD_READERSTATE rgReaderStates, int cReaders)
        {
            // This answers at once from whether the card file exists, ignoring the timeout and the
            // reader count. The real call waits until a reader's state differs from the current
            // state passed in, or until the timeout passes.
            if (rgReaderStates.szReader != ReaderName) return SCARD_E_UNKNOWN_READER;
            rgReaderStates.dwEventState = File.Exists(CardFile) ? SCARD_STATE_PRESENT : SCARD_STATE_EMPTY;
            return SCARD_S_SUCCESS;
        }

        /// <summary>
        /// Carries out the reader's pseudo-APDUs on the card image: load key (FF 82), authenticate
        /// (FF 86), read binary (FF B0) and update binary (FF D6). The answer is the data followed by
        /// 90 00, or 63 00 when the command fails.
        /// </summary>
        public static unsafe int SCardTransmit(int hCard, ref SCARD_IO_REQUEST pioSendPci, ref byte pbSendBuffer, int cbSendLength, ref SCARD_IO_REQUEST pioRecvPci, ref byte pbRecvBuffer, ref int pcbRecvLength)
        {
            // Only the handle from the latest SCardConnect is accepted, since the stub keeps a
            // single card handle.
            if (hCard != cardHandle) return SCARD_E_INVALID_HANDLE;
            if (!File.Exists(CardFile)) return SCARD_W_REMOVED_CARD;
            byte[] apdu = new byte[cbSendLength];
            fixed (byte* send = &pbSendBuffer)
                for (int i = 0; i < cbSendLength; i++) apdu[i] = send[i];

            byte[] answer = FuncRunCommand(apdu);
            if (pcbRecvLength < answer.Length) return SCARD_E_INSUFFICIENT_BUFFER;
            fixed (byte* recv = &pbRecvBuffer)
                for (int i = 0; i < answer.Length; i++) recv[i] = answer[i];
            pcbRecvLength = answer.Length;
            return SCARD_S_SUCCESS;
        }

        static byte[] FuncRunCommand(byte[] apdu)
        {
            byte[] ok = { 0x90, 0x00 }, fail = { 0x63, 0x00 };
            if (apdu.Length < 5 || apdu[0] != 0xFF) return fail;
            byte[] card = FuncReadCard();
            switch (apdu[1])
            {
                case 0x82:
                    if (apdu.Length != 11 || apdu[3] > 0x20 || apdu[4] != 6) return fail;
                    readerKeys[apdu[3]] = new byte[6];
                    Array.Copy(apdu, 5, readerKeys[apdu[3]], 0, 6);
                    return ok;
                case 0x86:
                    authSector = -1;
                    if (apdu.Length != 10 || apdu[7] >= CardSize / 16 || apdu[9] > 0x20 || readerKeys[apdu[9]] == null) return fail;
                    int keyOffset = apdu[8] == 0x60 ? 0 : apdu[8] == 0x61 ? 10 : -1;
                    if (keyOffset < 0) return fail;
                    int trailer = (apdu[7] | 3) * 16;
                    for (int i = 0; i < 6; i++)
                        if (card[trailer + keyOffset + i] != readerKeys[apdu[9]][i]) return fail;
                    authSector = apdu[7] / 4;
                    return ok;
                case 0xB0:
                    if (apdu[3] / 4 != authSector || apdu[4] != 16) return fail;
                    byte[] data = new byte[18];
                    Array.Copy(card, apdu[3] * 16, data, 0, 16);
                    data[16] = 0x90;
                    return data;
                case 0xD6:
                    if (apdu[3] / 4 != authSector || apdu[4] != 16 || apdu.Length != 21 || apdu[3] == 0) return fail;
                    Array.Copy(apdu, 5, card, apdu[3] * 16, 16);
                    File.WriteAllBytes(CardFile, card);
                    return ok;
            }
            return fail;
        }

        /// <summary>
        /// The card image; bytes the file lacks read as a factory card.
        /// </summary>
        static byte[] FuncReadCard()
        {
            byte[] card = new byte[CardSize];
            for (int block = 3; block < CardSize / 16; block += 4)
                Array.Copy(FactoryTrailer, 0, card, block * 16, 16);
            byte[] file = File.ReadAllBytes(CardFile);
            Array.Copy(file, card, Math.Min(file.Length, CardSize));
            return card;
        }

        public static string GetScardErrMsg(long ReturnCode)
        {
            switch ((int)ReturnCode)
            {
                case SCARD_S_SUCCESS: return "No error was encountered.";
                case SCARD_E_INVALID_HANDLE: return "The supplied handle was invalid.";
                case SCARD_E_INSUFFICIENT_BUFFER: return "The data buffer to receive returned data is too small for the returned data.";
                case SCARD_E_UNKNOWN_READER: return "The specified reader name is not recognized.";
                case SCARD_E_NO_SMARTCARD: return "The operation requires a smart card, but no smart card is currently in the device.";
                case SCARD_W_REMOVED_CARD: return "The smart card has been removed, so that further communication is not possible.";
                default: return "Undocumented error: " + ReturnCode.ToString("X");
            }
        }
    }
}
