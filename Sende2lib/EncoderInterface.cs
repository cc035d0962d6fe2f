namespace Sende2lib
{
	/// <summary>
	/// An encoder of one coding method, keyed by a code word.
	/// </summary>
	public interface EncoderInterface
	{
		string encodeString(string s);
		void reset(string codeWord);
		void dispose();
		void appendToLog(string s);
		void openLoger();
		void closeLoger();
		bool logerIsOpened();
	}
}
