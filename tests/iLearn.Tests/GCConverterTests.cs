using Xunit;

namespace iLearn.Tests
{
    public class GCConverterTests
    {
        private const string strCode = "sendir,1:1,5,38000,1,1,343,171,21,21,21,64,21,21";
        private GCConverter gcConverter = new GCConverter();

        [Fact]
        public void GCIRtoGC_RewritesTheHeaderAndFillsEmptyFieldsWithOne()
        {
            Assert.Equal("sendir,1:1,1,38000,2,3,343,171", gcConverter.GCIRtoGC("sendir,1:1,5,38000,1,1,343,171", "2", "", "", "3", ""));
            Assert.Equal("sendir,2:3,1,38000,1,1,343,171\r", gcConverter.GCIRtoGC("sendir,4:4,5,38000,9,9,343,171", "", "2", "3", "1", "\r"));
        }

        [Fact]
        public void GCtoCCF_WritesHexWordsOrTheErrorText()
        {
            Assert.Equal("0000 006D 0000 0001 0157 00AB", gcConverter.GCtoCCF("sendir,1:1,1,38000,1,1,343,171"));
            Assert.StartsWith("Error: ", gcConverter.GCtoCCF("sendir,1:1,1,38000,1,"));
            Assert.StartsWith("Error: ", gcConverter.GCtoCCF("sendir,1:1,1,0,1,1,343,171"));
        }

        [Fact]
        public void CompressGCFormat_NamesRepeatedPairsOrWritesAnEmptyPair()
        {
            Assert.Equal("sendir,1:1,1,38000,1,1,343,171,21,21,21,64B", gcConverter.CompressGCFormat(strCode, "", "", "", ""));
            Assert.Equal("sendir,1:1,1,38000,1,1,0000,0000", gcConverter.CompressGCFormat("sendir,1:1,1,38000,1,1,343", "", "", "", ""));
        }

        [Fact]
        public void UncompressGCIR_ExpandsThePacketLetters()
        {
            Assert.Equal("sendir,1:1,1,38000,1,1,343,171,21,21,21,64,21,21\r", gcConverter.UncompressGCIR("1,38000,343,171,21,21,21,64B", "\r"));
            // As CompressGCFormat writes them, a literal pair follows a letter with no comma.
            Assert.Equal("sendir,1:1,1,38000,1,1,343,171,343,171,21,21,343,171,21,64,21,21,22,21,21,64,21,22,343,171,21,99",
                gcConverter.UncompressGCIR("1,38000,343,171A21,21A21,64B22,21C21,22A21,99", ""));
        }
    }
}
