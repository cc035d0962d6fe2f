namespace Sende2lib
{
	/// <summary>
	/// TableCrypt: a substitution table over printable ASCII, the code
	/// word's distinct characters first, then the rest in order.
	/// </summary>
	public abstract class Table : Coder
	{
		private string table;

		public Table(string codeWord) : base(codeWord) {}

		public override void reset(string codeWord)
		{
			table = "";
			for(char c = ' ';  c <= '~';  c++)
				codeWord += c;
			foreach(char c in codeWord)
				if(c >= ' ' && c <= '~' && table.IndexOf(c) < 0)
					table += c;
		}

		protected override char move(char c, int direction)
		{
			if(c < ' ' || c > '~')
				return c;
			return direction > 0 ? table[c - ' '] : (char)(' ' + table.IndexOf(c));
		}
	}

	public class TableEncoder : Table, EncoderInterface
	{
		public TableEncoder(string codeWord) : base(codeWord) {}
	}

	public class TableDecoder : Table, DecoderInterface
	{
		public TableDecoder(string codeWord) : base(codeWord) {}
	}
}
