using System;
using System.Collections.Generic;

namespace Sende2lib
{
	/// <summary>
	/// SolitaireCipher: the Solitaire card cipher. A 54 card deck (the
	/// jokers are 53 and 54) keyed by the code word's letters gives the
	/// key stream, added mod 26 to letters, case kept.
	/// </summary>
	public abstract class Solitaire : Coder
	{
		private List<int> deck;

		public Solitaire(string codeWord) : base(codeWord) {}

		public override void reset(string codeWord)
		{
			deck = new List<int>();
			for(int card = 1;  card <= 54;  card++)
				deck.Add(card);
			foreach(char c in codeWord.ToUpper())
				if(c >= 'A' && c <= 'Z')
				{
					shuffle();
					countCut(c - 'A' + 1);
				}
		}


		///******************** method: moveDown *************************
		/** description: Moves a card down one place at a time; from the
		  * bottom it goes just below the top card.
		  *****************************************************************/
		private void moveDown(int card, int places)
		{
			for(int i = 0;  i < places;  i++)
			{
				int at = deck.IndexOf(card);
				deck.RemoveAt(at);
				deck.Insert(at == 53 ? 1 : at + 1, card);
			}
		}


		///******************** method: countCut *************************
		/** description: Puts the top count cards just above the bottom card.
		  *****************************************************************/
		private void countCut(int count)
		{
			List<int> top = deck.GetRange(0, count);
			deck.RemoveRange(0, count);
			deck.InsertRange(53 - count, top);
		}


		///******************** method: shuffle **************************
		/** description: Moves the jokers, cuts the deck in three around
		  * them and count cuts by the bottom card.
		  *****************************************************************/
		private void shuffle()
		{
			moveDown(53, 1);
			moveDown(54, 2);
			int first = Math.Min(deck.IndexOf(53), deck.IndexOf(54));
			int last = Math.Max(deck.IndexOf(53), deck.IndexOf(54));
			List<int> cut = deck.GetRange(last + 1, 53 - last);
			cut.AddRange(deck.GetRange(first, last - first + 1));
			cut.AddRange(deck.GetRange(0, first));
			deck = cut;
			countCut(Math.Min(deck[53], 53));
		}

		protected override int nextStep()
		{
			int card;
			do
			{
				shuffle();
				card = deck[Math.Min(deck[0], 53)];
			}
			while(card > 52);
			return card;
		}

		protected override char move(char c, int direction)
		{
			char first = c >= 'a' && c <= 'z' ? 'a' : 'A';
			if(c < first || c > first + 25)
				return c;
			return (char)(first + (c - first + 26 + direction * (nextStep() % 26)) % 26);
		}
	}

	public class SolitaireEncoder : Solitaire, EncoderInterface
	{
		public SolitaireEncoder(string codeWord) : base(codeWord) {}
	}

	public class SolitaireDecoder : Solitaire, DecoderInterface
	{
		public SolitaireDecoder(string codeWord) : base(codeWord) {}
	}
}
