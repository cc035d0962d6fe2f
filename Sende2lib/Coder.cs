using System;

namespace Sende2lib
{
	/// <summary>
	/// What every encoder and decoder shares: the log file and the
	/// moving of the characters of a string by a running key stream.
	/// </summary>
	public abstract class Coder
	{
		private System.IO.StreamWriter loger;

		public Coder(string codeWord)
		{
			reset(codeWord);
		}


		///******************** method: reset ****************************
		/** description: Keys the coder with the code word and restarts
		  * its running key stream.
		  * ARGS:
		  * string codeWord - the code word.
		  *****************************************************************/
		public abstract void reset(string codeWord);


		///******************** method: nextStep *************************
		/** description: Gives the next (non negative) step of the running
		  * key stream.
		  *****************************************************************/
		protected virtual int nextStep()
		{
			return 0;
		}


		///******************** method: move *****************************
		/** description: Moves a printable ASCII character (space to ~)
		  * within those 95 characters by the next step of the key stream,
		  * forward (direction 1) or back (direction -1). Other characters
		  * pass unchanged.
		  *****************************************************************/
		protected virtual char move(char c, int direction)
		{
			if(c < ' ' || c > '~')
				return c;
			return (char)(' ' + (c - ' ' + 95 + direction * (nextStep() % 95)) % 95);
		}


		///******************** method: code *****************************
		/** description: Moves each character of a string.
		  * ARGS:
		  * string s - the string, int direction - 1 encodes, -1 decodes.
		  *****************************************************************/
		private string code(string s, int direction)
		{
			char[] chars = s.ToCharArray();
			for(int i = 0;  i < chars.Length;  i++)
				chars[i] = move(chars[i], direction);
			return new string(chars);
		}


		///******************** method: encodeString *********************
		public string encodeString(string s)
		{
			return code(s, 1);
		}


		///******************** method: decodeString *********************
		public string decodeString(string s)
		{
			return code(s, -1);
		}


		///******************** method: dispose **************************
		/** description: Closes the log file. The coder stays usable.
		  *****************************************************************/
		public void dispose()
		{
			closeLoger();
		}


		///******************** method: openLoger ************************
		/** description: Opens the log file (NAME.log beside the program)
		  * for appending.
		  *****************************************************************/
		public void openLoger()
		{
			if(loger == null)
				loger = new System.IO.StreamWriter(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, GetType().Name + ".log"), true);
		}


		///******************** method: closeLoger ***********************
		public void closeLoger()
		{
			if(loger != null)
				loger.Close();
			loger = null;
		}


		///******************** method: logerIsOpened ********************
		public bool logerIsOpened()
		{
			return loger != null;
		}


		///******************** method: appendToLog **********************
		/** description: Writes the text to the log file while it is open.
		  *****************************************************************/
		public void appendToLog(string s)
		{
			if(loger == null)
				return;
			loger.Write(s);
			loger.Flush();
		}


		///******************** method: ToString *************************
		/** description: Names the method and the direction.
		  *****************************************************************/
		public override string ToString()
		{
			return GetType().Name;
		}
	}
}
