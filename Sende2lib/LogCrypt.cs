using System;

namespace Sende2lib
{
	/// <summary>
	/// LogCrypt: each step of the key stream comes from the logarithm
	/// of the character's position mixed with the code word.
	/// </summary>
	public abstract class LogCrypt : Coder
	{
		private string codeWord;
		private int position;

		public LogCrypt(string codeWord) : base(codeWord) {}

		public override void reset(string codeWord)
		{
			this.codeWord = codeWord;
			position = 0;
		}

		protected override int nextStep()
		{
			position++;
			int key = codeWord.Length == 0 ? 0 : codeWord[position % codeWord.Length];
			return (int)(1000 * Math.Log(position + 1)) ^ key;
		}
	}

	public class LogCryptEncoder : LogCrypt, EncoderInterface
	{
		public LogCryptEncoder(string codeWord) : base(codeWord) {}
	}

	public class LogCryptDecoder : LogCrypt, DecoderInterface
	{
		public LogCryptDecoder(string codeWord) : base(codeWord) {}
	}
}
