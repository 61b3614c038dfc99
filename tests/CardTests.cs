/*
 * Runs Common's reader and card calls inside a UI scope and checks both their results and the
 * dialog titles recorded in Dialogs.Seen. Each test selects a reader first, because the calls
 * after it depend on that selection.
 */
using System.IO;
using Xunit;

namespace VisitorManagementSystem.Tests
{
    public class CardTests
    {
        [Fact]
        public void TextWrittenOverTwoBlocksReadsBack()
        {
            using (new UI())
            {
                Assert.True(Common.FuncSelectReader());
                Assert.True(Common.FuncConnectToCard());
                Assert.True(Common.FuncAuthenticate(Common.COMP_NAME_BLOCK_ADD, Common.KEYTYPES.ACR122_KEYTYPE_A, Common.KEY_NUMBER));
                // At 25 characters, the company name needs two blocks.
                Assert.True(Common.FuncUpdateBinaryBlock(Common.COMP_NAME_BLOCK_ADD, "Northwind Trading Company"));
                string text;
                Assert.True(Common.FuncReadBinaryBlock(Common.COMP_NAME_BLOCK_ADD, out text));
                Assert.Equal("Northwind Trading Company", text);

                // A value that fills its block is ended, so the older value's second block is not read.
                Assert.True(Common.FuncUpdateBinaryBlock(Common.COMP_NAME_BLOCK_ADD, "Northwind Export"));
                // "Northwind Export" is 16 characters, exactly one block.
                Assert.True(Common.FuncReadBinaryBlock(Common.COMP_NAME_BLOCK_ADD, out text));
                Assert.Equal("Northwind Export", text);
                Assert.Empty(Dialogs.Seen);
            }
        }

        [Fact]
        public void KeyThatIsNotTheCardsFailsAuthentication()
        {
            using (new UI())
            {
                Common.FuncSelectReader();
                Assert.True(Common.FuncConnectToReader(Common.readerSelected));
                // Slot 1 gets a key the card does not use, so authenticating with slot 1 fails and
                // shows one error dialog.
                Assert.True(Common.FuncLoadAuthKey(new byte[] { 1, 2, 3, 4, 5, 6 }, 1));
                Assert.False(Common.FuncAuthenticate(Common.FLAG_BLOCK_ADD, Common.KEYTYPES.ACR122_KEYTYPE_A, 1));
                Assert.Equal(new[] { Common.ErrMsgStandardTitle }, Dialogs.Seen);
            }
        }

        [Fact]
        public void NoCardOnTheReaderFailsToConnect()
        {
            using (UI ui = new UI())
            {
                Common.FuncSelectReader();
                // Removing the card file leaves the reader with no card, so presence reads false
                // and connecting reports "Unable to Connect."
                File.Delete(ui.CardFile);
                Assert.False(Common.FuncChkContactlessCardPresent());
                Assert.False(Common.FuncConnectToReader(Common.readerSelected));
                Assert.Equal(new[] { "Unable to Connect." }, Dialogs.Seen);
            }
        }
    }
}
