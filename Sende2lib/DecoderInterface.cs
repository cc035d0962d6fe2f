namespace Sende2lib
{
	/// <summary>
	/// A decoder of one coding method, keyed by a code word.
	/// </summary>
	public interface DecoderInterface
	{
		string decodeString(string s);
		void reset(string codeWord);
		void dispose();
		void appendToLog(string s);
		void openLoger();
		void closeLoger();
	}
}
