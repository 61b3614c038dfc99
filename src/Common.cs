using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Diagnostics;
using System.Resources;


//My Namespace
namespace VisitorManagementSystem
{ 
    /// <summary>
    /// Shared, process-wide state for one reader context and one card connection; every card call
    /// goes through the static hContext and hCard.
    /// </summary>
    class Common
    {               
         //My Variables
         public static int retCode;
         public static int hContext;

         public static int ReaderCount;       // Number of Readers attached to the system
         public static int Protocol;          // Protocol Used for Card Communication
         public static int hCard;             // Card Reader handle
         public static FrmIndex FormIndex;    // Instance of FromMain Dialog
         public static ModWinsCard.SCARD_IO_REQUEST ioRequest;
         /// <summary>
         /// Six 0xFF bytes are the factory default MIFARE Classic key.
         /// </summary>
         public static byte[] keys = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
         public const string ErrMsgStandard = "Unable to complete transaction with the MIFARE card.\r\nPlease re-place the card into the reader and try again.";
         public const string ErrMsgStandardTitle = "Card Transaction Failed";
         public static int numBytesPerBlock = 16;
         public static int numBlockPerSector = 4;
         public static int SendLen;    // Length of Data To be Send
         public static int RecvLen;    // Length of Data to be Receive
         public static string sReaderList = string.Empty;             //Carry the readers available in the system 
         public static string readerSelected = string.Empty;          //Store the readers that was selected by the user

         //Miftare Classic Specs (Participant ID, Company, name fields can by 4bytes of 16 "blocks", total 64bytes but 4 blocks are for block trailers to save the def keys used, so only 60 bytes
         public const string FlagString = "BRIVADOR";//This will represent as "Flag."
         public const int PARTICIPANT_ID_MAX_LEN = 8;
         public const int COMPANY_NAME_MAX_LEN = 45;
         public const int FIRST_NAME_MAX_LEN = 20;
         public const int LAST_NAME_MAX_LEN = 20;
         public const int POSITION_MAX_LEN = 30;
         public const int EMAIL_ADD_MAX_LEN = 40;
         public const int LOCATION_MAX_LEN = 40;
         public const int COMPANY_WEBSITE_MAX_LEN = 40;
         public const int DATETIMEADDED_MAX_LEN = 40;
         public const int TELEPHONE_FAX_NUMBER_MAX_LEN = 20;
         public const int INQUIRY_MAX_LEN   = 50;

         /// <summary>
         /// Each field starts on the first block of its own sector, four blocks apart, so a field
         /// can use at most three data blocks of 48 bytes before the trailer.
         /// </summary>
         public const byte FLAG_BLOCK_ADD                 = 0x04;
         public const byte PARTICIPANT_ID_BLOCK_ADD       = 0x08;
         public const byte COMP_NAME_BLOCK_ADD            = 0x0c;
         public const byte F_NAME_BLOCK_ADD               = 0x10;      
         public const byte L_NAME_BLOCK_ADD               = 0x14;         
         public const byte POSITION_BLOCK_ADD             = 0x18;
         public const byte EMAIL_ADD_BLOCK_ADD            = 0x1C;
         public const byte LOCATION_BLOCK_ADD             = 0x20;
         public const byte COMPANY_WEBSITE_BLOCK_ADD      = 0x24;
         public const byte DATETIMEADDED_BLOCK_ADD        = 0x28;
         public const byte TELEPHONE_FAX_NUMBER_BLOCK_ADD = 0x2C;



         public static byte[] SendBuff = new byte[262];
         public static byte[] RecvBuff = new byte[262];
         public const byte KEY_STRUCTURE = 0x00;
         public const byte KEY_NUMBER = 0x00;
         public static bool ContactlessCardPresent = false;
         public static bool IsSwitchingModule = false;
         public static string SettingsRegTpLogo = "";
         public enum KEYTYPES { ACR122_KEYTYPE_A = 0x60, ACR122_KEYTYPE_B = 0x61 };
         public const byte KEY_NUMBER_ACR128 = 0x20;      // Key Number
         public const string PICCREADERNAME = "ACS ACR122";
         public static int AboutName = 0;
         public static int isFlag = 0;
         /// <summary>
         /// byte to string
         /// </summary>
         /// <param name="tmpbytes"></param>
         /// <returns></returns>
         public static string FuncByteAsString(byte[] tmpbytes) //convert bytes array to thier corresponding string
         {
             string dizHex = System.String.Empty;
             for (int i = 0; i < tmpbytes.Length; i++)
                 dizHex += string.Format("{0:X2}", tmpbytes[i]) + " ";
             return dizHex;
         }

         public static bool FuncCheckIfValidEmaillAdd(string emailAdd)
         {
             // Accepts any text containing an @ with at least one non-@ character before it and
             // any characters after it. The length comparison makes the match cover the whole
             // string, since the pattern has no anchors.
             Regex regex = new Regex(@"(?<user>[^@]+)@(?<host>.+)");
             Match match = regex.Match(emailAdd);
             if (match.Success && emailAdd.Length == match.Length)
             {
                 return true;
             }
             else
             {
                 return false;
             } 
         }
         public enum MSApplications
         {
           WORD, ACCESS, EXCEL
         }
         public static bool FuncCheckIfValidWebSiteFormat(string webSite)
         {
             // Blank or whitespace-only input is rejected before the pattern is tried. A null
             // value throws here.
             if (webSite.Trim() == string.Empty) return false;
             else
             {
                 // The scheme is optional and only http or https is accepted. The host may be a
                 // dotted IPv4 address or a domain name whose last part has 2 to 6 letters,
                 // followed by an optional port of up to four digits and a path.
                 string pattern = @"^(https?://)?(([0-9a-z_!~*'().&=+$%-]+: )?[0-9a-z_!~*'().&=+$%-]+@)?(([0-9]{1,3}\.){3}[0-9]{1,3}|([0-9a-zA-Z_!~*'()-]+\.)*([0-9a-zA-Z][0-9a-z-A-Z]{0,61})?[0-9a-zA-Z]\.[a-zA-Z]{2,6})(:[0-9]{1,4})?((/?)|(/[0-9a-z_!~*'().;?:@&=+$,%#-]+)+/?)$";
                 Regex reg = new Regex(pattern); 
                 if (reg.IsMatch(webSite))
                 {
                     return true;
                 }
                 else
                 {
                     return false; 
                 } 
             }
                
         }
         /// <summary>
         /// Display information messsage
         /// </summary>
         /// <param name="msg"></param>
         /// <param name="title"></param>
         public static void FuncShowInfoMsg(string msg, string title) // Information messages
         {
             MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information); 
         }
         /// <summary>
         /// Display error messages
         /// </summary>
         /// <param name="msg"></param>
         /// <param name="title"></param>
         public static void FuncShowErrorMsg(string msg, string errDetails, string title)  //error messages
         {
             FrmError FrmErrorInstance = new FrmError();           
             FrmErrorInstance.ErrorMessage = msg;
             FrmErrorInstance.ErrorDetails = errDetails;
             FrmErrorInstance.ErrorTitle   = title;
             FrmErrorInstance.ShowDialog(); 
         }


         public static bool FuncEstablishContext() //Establish Context for Transaction
         {
             retCode = ModWinsCard.SCardEstablishContext(ModWinsCard.SCARD_SCOPE_USER, 0, 0, ref hContext);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS)  //not success
             {
                 FuncShowErrorMsg("Unable to establish context.", ModWinsCard.GetScardErrMsg(retCode), "Establish context failed."); 
                 return false;
             }
             else 
             {
                 return true; 
             }
         }
         // function for handle reader connection
         public static bool FuncConnectToReader(string readerName)
         {
             retCode = ModWinsCard.SCardConnect(hContext,
                                  readerName,
                                  ModWinsCard.SCARD_SHARE_SHARED,
                                  ModWinsCard.SCARD_PROTOCOL_T0 | ModWinsCard.SCARD_PROTOCOL_T1,
                                  ref hCard, ref Protocol);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS)
             {
                 FuncShowErrorMsg("Unable to connect to card.", "Unable to connect to '" + readerName + "'\r\nMessage:" + ModWinsCard.GetScardErrMsg(retCode), "Unable to Connect.");
                 return false;
             }
             else return true;             
         }
         //Function for reading reader name
         public static bool FuncListReader(out string[] readerList)
         {    
             int pcchReaders = 255; //just set it to 255
             byte[] mszReaders;  // byte array to hold reader names
             byte[] readerGroup = null;
             String szReaders = string.Empty; 
             readerList = null;
             // The first call passes a null buffer so that only the needed length is returned in
             // pcchReaders. The second call fills a buffer of that size.
             retCode = ModWinsCard.SCardListReaders(hContext, readerGroup, null, ref pcchReaders);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS)
             {
                 FuncShowErrorMsg("Error getting list of reader.", ModWinsCard.GetScardErrMsg(retCode), "Error getting reader list");
                 return false;
             }
             mszReaders = new byte[pcchReaders];
             retCode = ModWinsCard.SCardListReaders(hContext, readerGroup, mszReaders, ref pcchReaders);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS)
             {
                 FuncShowErrorMsg("Error getting list of reader.", ModWinsCard.GetScardErrMsg(retCode), "Error getting reader list");
                 return false;
             }
            szReaders = System.Text.Encoding.ASCII.GetString(mszReaders);
                                  
            // The result is a multi-string of names separated by NUL, ending in two NULs.
            // Splitting on NUL therefore leaves empty entries at the end that callers must skip.
            readerList = szReaders.Split((char)00);             
             return true;

         }
         /// <summary>
         /// Funtion for Loading Authentication Key to Reader. By default the code had been change with PICC Manager v1.0
         /// </summary>
         /// <param name="key"></param>
         /// <param name="keyNumber">Key number represent the value to be store between 0x00-0x20, but the key number 0x20 is to be used as defalt since it the one non-volatile.</param>
         /// <returns></returns>
         public static bool FuncLoadAuthKey(byte[] key, byte keyNumber) //Load a Key to reader
         {
             SendLen = 11;
             RecvLen = 2;
             byte[] SendBuff = new byte[SendLen];
             byte[] RecvBuff = new byte[RecvLen];
             //FF 82 00 KEYNUMBER NUMOFKEY KEY
             if (keyNumber < 0x00 || keyNumber > 0x20) //value is not within the range
             {
                 FuncShowInfoMsg("Unable to Load Authentication Key to Reader.\r\nKey Number is Invalid.", "Invalid Key Number");
                 return false;
             }

             // MIFARE Classic keys are always six bytes; the length byte 0x06 below depends on
             // this.
             if (key.Length != 6) // check if key is 6 bytes.
             {
                 FuncShowInfoMsg("Unable to Load Authentication Key to Reader.\r\nInvalid Number of Key.", "Invalid Number of Key");
                 return false;
             }

             SendBuff[0] = 0xff;
             SendBuff[1] = 0x82;
             SendBuff[2] = 0x00;
             SendBuff[3] = keyNumber;
             SendBuff[4] = 0x06;
             // The layout is FF 82 00 keyNumber 06 followed by the six key bytes, 11 bytes in all.
             Array.Copy(key, 0, SendBuff, 5, 6);
             //Call Function SCardTransmit
             long retCode = TransmitAPDU(hCard, SendBuff, out RecvBuff);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS) // If APDU Transaction Fails
             {
                 FuncShowErrorMsg( Common.ErrMsgStandard, "Unable to load Authentication Key with the following details:\r\n" +
                                                          "   Key Structure: " + string.Format("{0:X2}", KEY_STRUCTURE) + "\r\n" +
                                                          "   Key Number: " + string.Format("{0:X2}", keyNumber ) + "\r\n" +
                                                           "   Key: " + Common.FuncByteAsString(key) + "\r\n" +
                                                          "Error\r\n   Message: " + ModWinsCard.GetScardErrMsg(retCode),
                                                          ErrMsgStandardTitle);
                 return false;
             }
             // Only the first status byte is checked; 0x90 means success.
             if (RecvBuff[0] != 0x90)
             {
                 FuncShowErrorMsg(ErrMsgStandard, "Unable to load Authentication Key with the following details:\r\n" +
                                                          "   Key Structure: " + string.Format("{0:X2}", KEY_STRUCTURE) + "\r\n" +
                                                          "   Key Number: " + string.Format("{0:X2}", keyNumber ) + "\r\n" +
                                                           "   Key: " + Common.FuncByteAsString(key),
                                                           
                                                          ErrMsgStandardTitle);
                 return false;
             }
             return true;
         }


         /// <summary>
         /// Generalized function for Authentication for Mifare Specification. By Default the key must be store as blue key "KEY B" this is for writing only use i made for uniformity.
         /// </summary>
         /// <param name="blockNum">Block number to authenticate</param>
         /// <param name="keyType">"PICCReaderManager.KEYTYPES.ACR122_KEYTYPE_A or PICCReaderManager.KEYTYPES.ACR122_KEYTYPE_B"which key to use for authentication. The most common key B</param>
         /// <param name="KeyNum">ACS Reader has 32 non-volatile memory key that corresponds to each PICC key number. The non-volatile from 0x00-0x20 reader key 0x20 is the defalt with non-volatile memory</param>
         /// <returns></returns>
         public static bool FuncAuthenticate(byte blockNum, KEYTYPES keyType, byte KeyNum) //Authenticate
         {
             SendLen = 0x0A;
             RecvLen = 0x02;
             byte[] SendBuff = new byte[SendLen];
             byte[] RecvBuff = new byte[RecvLen];
             //FF 86 00 00 05 01 00 blockNumber Key Type Key Number
             if (KeyNum < 0x00 || KeyNum > 0x20) 
             {
                 FuncShowInfoMsg("Unable to Authentication on Block " + string.Format("{0:X2}", blockNum) + ".\r\nKey Number is Invalid.", "Invalid Key Number");
                 return false;
             }
             SendBuff[0] = 0xFF;
             SendBuff[1] = 0x86;
             SendBuff[2] = 0x00;
             SendBuff[3] = 0x00;
             // Lc is 5 for the five-byte block 01 00 00 block keyType keyNumber that follows; it
             // is version 01 with the block number in its last two bytes.
             SendBuff[4] = 0x05;
             SendBuff[5] = 0x01; 
             SendBuff[6] = 0x00;
             // Authentication covers the whole sector containing this block, so reads and writes
             // in that sector follow it.
             SendBuff[7] = blockNum; //your secger memory block number
             SendBuff[8] = (byte)keyType;  //either key A or key B
             SendBuff[9] = KeyNum;   //The reader's key number (0x00-0x20)

             long retCode = TransmitAPDU(hCard, SendBuff, out RecvBuff);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS) //Unsuccessful transaction
             {
                 FuncShowErrorMsg(ErrMsgStandard, "Unable to authenticate on block " + string.Format("{0:X2}", blockNum) + ".\r\nUsing Key Number " + string.Format("{0:X2}", KeyNum) + "\r\nMessage: " + ModWinsCard.GetScardErrMsg(retCode), ErrMsgStandardTitle);
                 return false;
             }
             if (RecvBuff[0] != 0x90)
             {
                 FuncShowErrorMsg(ErrMsgStandard, "Unable to authenticate on block " + string.Format("{0:X2}", blockNum) + ".\r\nUsing Key Number " + string.Format("{0:X2}", KeyNum), ErrMsgStandardTitle);
                 return false;
             }

             return true;
         }

         

         /// <summary>
         /// function to read the memory block from card [for ACR122 read is 16 bytes]
         /// </summary>
         /// <param name="blockNum">block to read</param>
         /// <param name="dataRead"> returning data</param>
         /// <returns></returns>

         public static bool FuncReadBinaryBlock(byte blockNum, out byte[] dataRead) //read binary block
         {
             byte[] SendBuff = new byte[5];
             byte[] RecvBuff;
             dataRead = null;

             //FF B0 00 blockNO Number of Bytes
             //read binary command for contactless block
             //this command must be sent after authentication
             SendBuff[0] = 0xFF; 
             SendBuff[1] = 0xB0;
             SendBuff[2] = 0x00;
             SendBuff[3] = blockNum; //your PICC block number
             // Le is 16, so the reader returns one whole block plus two status bytes.
             SendBuff[4] = (byte)Common.numBytesPerBlock; //number of bytes we want to read, it is 16 bytes in ACR122
             long retCode = TransmitAPDU(hCard, SendBuff, out RecvBuff);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS) //if transaction is unsuccessful
             {
                 FuncShowErrorMsg(ErrMsgStandard, "Unable to read binary block number " + string.Format("{0:X2}", blockNum) + ".", ErrMsgStandardTitle);
                 return false;
             }
             // A response shorter than 16 bytes cannot carry a full block plus status; this check
             // rejects it before index 16 is read.
             if (RecvBuff.Length < Common.numBytesPerBlock) //if response is shorter than numBytesPerBlock
             {
                 FuncShowErrorMsg(ErrMsgStandard, "Unable to read binary block number " + string.Format("{0:X2}", blockNum) + ".", ErrMsgStandardTitle);
                 
                 return false;
             }
             // The response buffer holds the 16 data bytes followed by the two status bytes, so
             // the first status byte sits at index 16 and is 0x90 on success.
             if (RecvBuff[numBytesPerBlock] != 0x90) // 90 means success or transaction finish
             {
                 FuncShowErrorMsg(ErrMsgStandard, "Unable to read binary block number " + string.Format("{0:X2}", blockNum) + ".", ErrMsgStandardTitle);   
                 return false;
             }
           
             //OK, but we need to work out how many bytes have been read.
             //Data ends at the first 0Dh terminator or at the end of the block
             int outCounter = 0;
             // Counts data bytes up to the first 0x0D or 16 bytes, whichever comes first. A block
             // written as "ABC" padded with 0x0D gives a length of 3, and a full 16-byte block
             // gives 16, so the status bytes are never copied.
             foreach (byte b in RecvBuff)
             {
                 if (b == 0x0D) break;
                 if (outCounter == numBytesPerBlock) break;
                 outCounter++;
             }

             dataRead = new byte[outCounter];  
             Array.Copy(RecvBuff, 0, dataRead, 0, outCounter);
             return true;
         }

         public static bool FuncReadBinaryBlock(byte blockNum, out string readData)
         {
             byte[] dataRead;
             int i, startBlock = blockNum;
             readData = "";

             // The loop has no condition of its own; it only ends through the break below or a
             // failed read.
             for (i = startBlock; true; i++)
             {
                 
                 if (!FuncReadBinaryBlock((byte)i, out dataRead)) return false;
                 readData += Encoding.ASCII.GetString(dataRead);
                 // Stops at the first block shorter than 16 bytes, because it held a terminator,
                 // or after the three data blocks counted from the start block. Starting at 0x08,
                 // blocks 0x08 to 0x0A are read at most, and the trailer block 0x0B is not.
                 if ((dataRead.Length < Common.numBytesPerBlock) || ((i == (startBlock + (Common.numBlockPerSector - 2))))) // if read end or last data block of the sector
                     break;
                                  
         
             }                
             return true;    //returning value is the total data read
         }

         /// <summary>
         /// Writing binary data to a block of 16 bytes (block size).
         /// </summary>
         /// <param name="blockNum">block number to write (make sure not to write to sector trailer block to avoid unecessary access bit in case PICC use is not familier)</param>
         /// <param name="value">data to write</param>
         /// <returns>if success, else fail</returns>

         public static bool FuncUpdateBinaryBlock(byte blockNum, byte[] value) //write to binary block
         {
             byte[] SendBuff = new byte[21];
             byte[] tempBuff = new byte[numBytesPerBlock];
             byte[] RecvBuff;
             //FF D6 00 blockNumber Number of Bytes to Update Block Data 
             if (blockNum < 0x80)
             {
                 // Below 0x80 a sector is four blocks, so every block number with remainder 3 mod
                 // 4 is a trailer holding keys and access bits. Writing one asks the user first.
                 if (blockNum % 4 == 3)
                 {
                     DialogResult ans = MessageBox.Show("This is for Trapping Accidental write to Trailer Block (" + string.Format("{0:X2}", blockNum) + "), if you're not sure on how to setup Access Bit..\r\nCancel the operation, otherwise Click OK.", "Critical Block Chosen to write", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                     if (ans == DialogResult.Cancel) return false;
                 }
             }
             else
             {
                 // At 0x80 and above, trailer detection is counted from 0x80 in steps of four.
                 if ((blockNum - 0x80) % 4 == 3)
                 {
                     DialogResult ans = MessageBox.Show("This is for Trapping Accidental write to Trailer Block (" + string.Format("{0:X2}", blockNum) + "), if you're not sure on how to setup Access Bit..\r\nCancel the operation, otherwise Click OK.", "Critical Block Chosen to write", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                     if (ans == DialogResult.Cancel) return false;
                 }
             }             
             // Pads unused bytes with 0x0D so the reader can find where the data ends. Bytes past
             // 16 in the value are never sent.
             for (int i = 0; i < numBytesPerBlock; i++)
             {
                 if (i < value.Length)
                     tempBuff[i] = value[i];
                 else
                     tempBuff[i] = 0x0D; 
             }
             
             SendBuff[0] = 0xFF;
             SendBuff[1] = 0xD6; 
             SendBuff[2] = 0x00; 
             SendBuff[3] = blockNum;
             SendBuff[4] = (byte)numBytesPerBlock;
             Array.Copy(tempBuff, 0, SendBuff, 5, numBytesPerBlock);

             long retCode = TransmitAPDU(hCard, SendBuff, out RecvBuff);
             if (retCode != ModWinsCard.SCARD_S_SUCCESS)
             {
                 FuncShowErrorMsg(ErrMsgStandard, "Unable to update binary block " + string.Format("{0:X2}", blockNum) + ".\r\nMessage: " + ModWinsCard.GetScardErrMsg(retCode), ErrMsgStandardTitle);  
                 return false;
             }
             if (RecvBuff[0] != 0x90)
             {
                 FuncShowErrorMsg(Common.ErrMsgStandard, "Unable to update binary block " + string.Format("{0:X2}", blockNum) + ".", Common.ErrMsgStandardTitle);
                 return false;
             }
             return true;
         }
         //this overloaded Function for UpdateBinary was made so that the user would just have to input the starting block
         //the PICC we automatically normalized the value so thet it would fit between 16bytes block
         // If Space is left it will be filled with terminator character for SCAD CR = 0x0D
         public static bool FuncUpdateBinaryBlock(byte startBlock, string value)
         {
             // The block count is the length rounded up to 16. Forty bytes give 3 blocks: two full
             // blocks and one block of 8 bytes padded with 0x0D. An empty string, or one that fills
             // its last block, is followed by a block of 0x0D unless that block is the trailer.
             byte[] byteWrite = Encoding.ASCII.GetBytes(value);
             byte[] bytes2Write;
             int whole = byteWrite.Length;
             int countBlocks, offset, blockNum, remainByte;
             countBlocks = whole / Common.numBytesPerBlock;
             remainByte = countBlocks * Common.numBytesPerBlock;
             remainByte = whole - remainByte;
             if ((remainByte) > 0) countBlocks++;
             int i;
             for (i = 0; i < countBlocks; i++)
             {
                 offset = i * numBytesPerBlock;
                 // Only the last block takes the leftover byte count; every earlier block takes 16
                 // bytes.
                 if (i + 1 == countBlocks)
                     remainByte = whole - offset;
                 else
                     remainByte = numBytesPerBlock;
                 // This is reached only for the last block when the length is an exact multiple of
                 // 16. The count was not rounded up in that case, so the remainder is 16 and this
                 // break never fires.
                 if (remainByte == 0)
                 {
                     break; //Done Writing                

                 }
                else
                 {
                    bytes2Write = new byte[remainByte];
                    Array.Copy(byteWrite, offset, bytes2Write, 0, remainByte);
                    // Blocks are written one after another from the start block and do not skip
                    // trailer blocks; reaching one brings up the trailer confirmation.
                    blockNum = startBlock + i;
                    if (!FuncUpdateBinaryBlock((byte)blockNum, bytes2Write))
                        return false;
                }
             }
             // Ends the value so that no older bytes after it are read back as part of it.
             blockNum = startBlock + countBlocks;
             if (whole % numBytesPerBlock == 0 && blockNum % numBlockPerSector != numBlockPerSector - 1)
                 return FuncUpdateBinaryBlock((byte)blockNum, new byte[0]);
             return true;
         }

         /// <summary>
         /// Utility function for Transmit command to a reader.
         /// </summary>
         /// <param name="hCard">Card Hanlde obtained after SCardConnect</param>
         /// <param name="SendData">Data to Send to specified reader</param>
         /// <param name="RecvData">Data from the reader</param>

         public static long TransmitAPDU(int hCard, byte[] SendData, out byte[] RecvData)  // transmit Commands
         {  
             // On entry this is the buffer size the reader may use; on return it holds the number
             // of bytes actually received, including the two status bytes.
             int BUFFSIZE = 256 + 6;  //maximum BUFFER SIZE
             int SendLen = SendData.Length;
             long tranStatus;
             // The receive buffer is 256 bytes while BUFFSIZE claims 262.
             byte[] RecvBuff = new byte[256];
             RecvData = null;
             // Uses the protocol negotiated in FuncConnectToReader, so a connection must exist
             // before any transmit.
             ioRequest.dwProtocol = Protocol; //usually 0x02
             // cbPciLength is 8, the size of the protocol control structure with its two 32-bit
             // fields.
             ioRequest.cbPciLength = 8;

             tranStatus = ModWinsCard.SCardTransmit(hCard, ref ioRequest, ref SendData[0], SendLen, ref ioRequest, ref RecvBuff[0], ref BUFFSIZE);
             if (tranStatus != ModWinsCard.SCARD_S_SUCCESS) return tranStatus; // Fail                       
             // Returns only the received bytes, so callers can check the response length. A failed
             // transmit leaves RecvData null.
             RecvData = new byte[BUFFSIZE];
             Array.Copy(RecvBuff, 0, RecvData, 0, BUFFSIZE);     
             return tranStatus;
         }

         public static bool FuncChkContactlessCardPresent() //check if card is place on reader
         {
             ModWinsCard.SCARD_READERSTATE ReaderState =  new ModWinsCard.SCARD_READERSTATE();     
             ReaderState.szReader = readerSelected;   //use PICCReader as default for now
             // A timeout of 0 polls the current state once without waiting. The return code is
             // ignored, so a failed call counts as no card present.
             int retval = ModWinsCard.SCardGetStatusChange(hContext, 0, ref ReaderState, 1);
             if ((ReaderState.dwEventState & ModWinsCard.SCARD_STATE_PRESENT) != 0)
             {
                 return true;               
             }
             return false;
         }

         public static void FuncPlayOk()
         {   
             Console.Beep(3900, 100);    
         }

         public static void FuncPlayError()
         {          
             Console.Beep(1000, 500);  
         }

         public static bool FuncCheckIfInstalled(MSApplications app)
         {
             string arg = string.Empty;
             switch( app )
             {
                 case MSApplications.ACCESS :
                     arg = "Access.Application";
                     break;
                 case MSApplications.EXCEL:
                     arg = "Excel.Application";
                     break;
                 case MSApplications.WORD:
                     arg = "Word.Application";
                     break;
                 
             }
             // Disposing the shared HKEY_CLASSES_ROOT root key also takes place here.
             RegistryKey pk = Registry.ClassesRoot;
             try
             {
                 RegistryKey rk = pk.OpenSubKey(arg);
                 if (rk != null) rk.Close();
                 // The program counts as installed when its ProgID key exists under
                 // HKEY_CLASSES_ROOT.
                 return (rk == null ? false : true);
             }
             finally
             {
                 if (pk != null)
                     pk.Dispose();
             }
         }

         public static string GetDefaultBrowser()
         {
             string browser = null;

             RegistryKey  key = Registry.ClassesRoot.OpenSubKey(@"HTTP\shell\open\command");
             if (key != null)
             {
                 browser = (string)key.GetValue("");
                 key.Close();
                 // Keeps the text between the first pair of quotes in the HTTP open command, which
                 // is the browser's executable path; an unquoted path ends at the first space.
                 if (browser.TrimStart().StartsWith(@""""))
                 {
                     browser = browser.Remove(0, browser.IndexOf(@"""") + 1);
                     browser = browser.Remove(browser.IndexOf(@""""));
                 }
                 else
                     browser = browser.TrimStart().Split(' ')[0];
                 browser = browser.Trim();
             }
             return browser;
         }

         /// <summary>
         /// The card's fields in the order that both modules use: flag, participant ID, company,
         /// first name, last name, position, e-mail, location, website, date registered, telephone.
         /// </summary>
         public static readonly byte[] CardFieldBlocks = { FLAG_BLOCK_ADD, PARTICIPANT_ID_BLOCK_ADD, COMP_NAME_BLOCK_ADD, F_NAME_BLOCK_ADD, L_NAME_BLOCK_ADD,
                                                           POSITION_BLOCK_ADD, EMAIL_ADD_BLOCK_ADD, LOCATION_BLOCK_ADD, COMPANY_WEBSITE_BLOCK_ADD,
                                                           DATETIMEADDED_BLOCK_ADD, TELEPHONE_FAX_NUMBER_BLOCK_ADD };

         /// <summary>
         /// Establishes the context and selects the first reader whose name starts with PICCREADERNAME.
         /// </summary>
         public static bool FuncSelectReader()
         {
             string[] readerList;
             if (!FuncEstablishContext() || !FuncListReader(out readerList)) return false;
             foreach (string reader in readerList)
             {
                 if (reader.StartsWith(PICCREADERNAME))
                 {
                     readerSelected = reader;
                     return true;
                 }
             }
             FuncShowInfoMsg("No " + PICCREADERNAME + " reader was found.\r\nPlease attach the reader and restart the module.", "Card Reader");
             return false;
         }

         /// <summary>
         /// Connects to the selected reader's card and loads the key that authenticates its sectors.
         /// </summary>
         public static bool FuncConnectToCard()
         {
             return FuncConnectToReader(readerSelected) && FuncLoadAuthKey(keys, KEY_NUMBER);
         }

         public static bool FuncReadField(byte startBlock, out string value)
         {
             value = string.Empty;
             return FuncAuthenticate(startBlock, KEYTYPES.ACR122_KEYTYPE_A, KEY_NUMBER) && FuncReadBinaryBlock(startBlock, out value);
         }

         public static bool FuncWriteField(byte startBlock, string value)
         {
             return FuncAuthenticate(startBlock, KEYTYPES.ACR122_KEYTYPE_A, KEY_NUMBER) && FuncUpdateBinaryBlock(startBlock, value);
         }

         /// <summary>
         /// Hides a module window and shows the module chooser; closing the chooser ends the program.
         /// </summary>
         public static void FuncSwitchModule(Form module)
         {
             IsSwitchingModule = true;
             module.Hide();
             if (FormIndex != null)
             {
                 FormIndex.Show();
                 return;
             }
             FrmIndex frmIndex = new FrmIndex();
             frmIndex.FormClosed += FuncExitOnUserClose;
             frmIndex.Show();
         }

         /// <summary>
         /// Ends the program when the user closes a window that is not the main form.
         /// </summary>
         public static void FuncExitOnUserClose(object sender, FormClosedEventArgs e)
         {
             if (e.CloseReason == CloseReason.UserClosing)
                 Application.Exit();
         }

         /// <summary>
         /// Shows the module's top logo from the image file beside the executable, when there is one.
         /// </summary>
         public static void FuncShowTopLogo(PictureBox picLogo, string fileName)
         {
             string logoPath = System.IO.Path.Combine(Application.StartupPath, fileName);
             if (System.IO.File.Exists(logoPath))
                 picLogo.Image = System.Drawing.Image.FromFile(logoPath);
         }

         public static void OpenLink( string arg )
         {
             try
             {
                Process pr = new Process();
                pr.StartInfo.CreateNoWindow = true;
                // When no HTTP open command exists, the URL itself is opened through its shell
                // file association; if that fails too, the error dialog below is shown.
                string browser = GetDefaultBrowser();
                pr.StartInfo.FileName = browser ?? arg;
                if (browser != null) pr.StartInfo.Arguments = arg; 
                pr.Start();
             }
             catch (Exception ex)
             {
                 FuncShowErrorMsg("Unable to open link(" + arg + ")", ex.Message, "Open Link");
             }
         }
    }
}
