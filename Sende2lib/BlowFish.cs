using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Parameters;

namespace Sende2lib
{
	/// <summary>
	/// BlowFish: Blowfish in output feedback gives the key stream; the
	/// key is the SHA-256 of the code word, so any code word fits.
	/// </summary>
	public abstract class BlowFish : Coder
	{
		private BlowfishEngine engine;
		private byte[] block;
		private int used;

		public BlowFish(string codeWord) : base(codeWord) {}

		public override void reset(string codeWord)
		{
			engine = new BlowfishEngine();
			engine.Init(true, new KeyParameter(System.Security.Cryptography.SHA256.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(codeWord))));
			block = new byte[8];
			used = block.Length;
		}

		protected override int nextStep()
		{
			if(used == block.Length)
			{
				engine.ProcessBlock(block, 0, block, 0);
				used = 0;
			}
			return block[used++];
		}
	}

	public class BlowFishEncoder : BlowFish, EncoderInterface
	{
		public BlowFishEncoder(string codeWord) : base(codeWord) {}
	}

	public class BlowFishDecoder : BlowFish, DecoderInterface
	{
		public BlowFishDecoder(string codeWord) : base(codeWord) {}
	}
}
