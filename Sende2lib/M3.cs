namespace Sende2lib
{
	/// <summary>
	/// M3: a stream cipher whose key stream comes from a small number
	/// generator seeded from the code word.
	/// </summary>
	public abstract class M3 : Coder
	{
		private uint seed;

		public M3(string codeWord) : base(codeWord) {}

		public override void reset(string codeWord)
		{
			seed = 3;
			foreach(char c in codeWord)
				seed = seed * 31 + c;
		}

		protected override int nextStep()
		{
			seed = seed * 1103515245 + 12345;
			return (int)(seed >> 16);
		}
	}

	public class M3Encoder : M3, EncoderInterface
	{
		public M3Encoder(string codeWord) : base(codeWord) {}
	}

	public class M3Decoder : M3, DecoderInterface
	{
		public M3Decoder(string codeWord) : base(codeWord) {}
	}
}
