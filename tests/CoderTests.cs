/*
 * Checks that each method's encoder and decoder, keyed alike, give every line back when lines are
 * decoded in the order they were encoded, that reset restarts the key stream, that Solitaire gives
 * fixed outputs, and that the log keeps only text written while open.
 */
using System.IO;
using Sende2lib;
using Xunit;

public class CoderTests
{
	static readonly string[] lines = { "Hello, World! 42", "The quick brown fox ~ {jumps}", "Caf\u00e9 na\u00efve" };

	static object[] pair(string method, string key)
	{
		switch(method)
		{
			case "LogCrypt": return new object[] { new LogCryptEncoder(key), new LogCryptDecoder(key) };
			case "TableCrypt": return new object[] { new TableEncoder(key), new TableDecoder(key) };
			case "M3": return new object[] { new M3Encoder(key), new M3Decoder(key) };
			case "SolitaireCipher": return new object[] { new SolitaireEncoder(key), new SolitaireDecoder(key) };
			// Any name not matched above, BlowFish included, gets the BlowFish pair.
			default: return new object[] { new BlowFishEncoder(key), new BlowFishDecoder(key) };
		}
	}

	[Theory]
	[InlineData("LogCrypt")]
	[InlineData("TableCrypt")]
	[InlineData("M3")]
	[InlineData("SolitaireCipher")]
	[InlineData("BlowFish")]
	public void EachMethodRoundTripsLineByLineAndResets(string method)
	{
		foreach(string key in new string[] { "Key", "" })
		{
			object[] coders = pair(method, key);
			EncoderInterface encoder = (EncoderInterface)coders[0];
			DecoderInterface decoder = (DecoderInterface)coders[1];
			string first = encoder.encodeString(lines[0]);
			Assert.Equal(lines[0], decoder.decodeString(first));
			foreach(string line in lines)
			{
				string encoded = encoder.encodeString(line);
				// With an empty key Table.reset builds the table in plain ASCII order, so
				// TableCrypt leaves text as it is; only the round trip is checked then.
				if(key != "")
					Assert.NotEqual(line, encoded);
				// Coder.move maps printable ASCII onto printable ASCII and passes other characters
				// such as é unchanged, so an encoded line never gains a line break.
				Assert.DoesNotContain('\n', encoded);
				Assert.Equal(line, decoder.decodeString(encoded));
			}
			encoder.reset(key);
			Assert.Equal(first, encoder.encodeString(lines[0]));
		}
	}

	[Fact]
	public void SolitaireMatchesThePublishedVectors()
	{
		Assert.Equal("EXKYIZSGEHUNTIQ", new SolitaireEncoder("").encodeString("AAAAAAAAAAAAAAA"));
		Assert.Equal("ITHZUJIWGRFARMW", new SolitaireEncoder("FOO").encodeString("AAAAAAAAAAAAAAA"));
		// reset upper-cases the code word, so foo keys as FOO; the dash takes no key step, so the
		// letters after it carry on with the fifth and sixth outputs, UJ, of the FOO stream.
		Assert.Equal("ithz-UJ", new SolitaireEncoder("foo").encodeString("aaaa-AA"));
	}

	[Fact]
	public void TheLogTakesTextOnlyWhileOpen()
	{
		M3Encoder encoder = new M3Encoder("Key");
		string log = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "M3Encoder.log");
		File.Delete(log);
		encoder.appendToLog("before ");
		encoder.openLoger();
		Assert.True(encoder.logerIsOpened());
		encoder.appendToLog("while ");
		encoder.dispose();
		encoder.appendToLog("after");
		Assert.False(encoder.logerIsOpened());
		Assert.Equal("while ", File.ReadAllText(log));
		Assert.Equal(lines[0], new M3Decoder("Key").decodeString(encoder.encodeString(lines[0])));
	}
}
