/*
 * A four-seat climbing card game in one Windows Forms window: seat 0 is the user and seats 1 to 3
 * are played by the computer. Cards are the ints 0 to 51, with rank card / 4 (3 lowest, 2 highest)
 * and suit card % 4, so numeric order is game order. File > Deal New, the user's card clicks, OK
 * and File > Pass call Play, Exchange or Pass. ComputerPlays then runs the computer seats until
 * the user's turn, and ShowTable redraws everything from the shared fields hands, played, table,
 * passed, turn and winPosition. The flags passCardSelected and endGameUserSelect decide whether
 * the user's input picks a card to give away, makes a play, or only prompts for a new deal.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace WinnerCardGame
{
	/// <summary>
	/// Holds both the window and all game state; the controls are created by reflection from the
	/// fields below, so the field names are what the layout code looks up.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button p2Pass;
		private System.Windows.Forms.Button p3Pass;
		private System.Windows.Forms.Button p4Pass;
		private System.Windows.Forms.Button p1Pass;
		private System.Windows.Forms.Button play3j;
		private System.Windows.Forms.Button play3g;
		private System.Windows.Forms.Label msgBox;
		private System.Windows.Forms.Label p2noplay;
		private System.Windows.Forms.Label p3noplay;
		private System.Windows.Forms.Label p4noplay;
		private System.Windows.Forms.Label p1noplay;
		private System.Windows.Forms.Button ok;
		private System.Windows.Forms.ToolStripMenuItem difficultyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem easyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mediumToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem difficultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem quitToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem statisticsToolStripMenuItem;
		private System.Windows.Forms.Button button14;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		/// <summary>
		/// Index into hands[0] of the last clicked card; 13 means no card has been clicked.
		/// </summary>
		public int lastClick = 13;
		public int wins = 0;
		public int winsRow = 0;
		public int winsRowMax = 0;
		public int loses = 0;
		/// <summary>
		/// False only while the winning user must choose a card to give; then clicks select a
		/// single card and OK calls Exchange instead of Play.
		/// </summary>
		public bool passCardSelected = false;
		/// <summary>
		/// True before the first deal and after a game ends; every user input then only repeats the
		/// deal prompt.
		/// </summary>
		public bool endGameUserSelect = true;
		/// <summary>
		/// One-based seat whose play stands on the table, which becomes the winner when that play
		/// empties the hand; 5 means nobody has played since the deal.
		/// </summary>
		public int winPosition = 5;
		/// <summary>
		/// One-based seats of the last winner and of the seat left with most cards; 0 before the
		/// first game ends.
		/// </summary>
		public int whoWon = 0;
		public int whoLost = 0;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.Button button6;
		private System.Windows.Forms.Button button7;
		private System.Windows.Forms.Button button8;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button button10;
		private System.Windows.Forms.Button button11;
		private System.Windows.Forms.Button button12;
		private System.Windows.Forms.Button button13;
		private System.Windows.Forms.Button button15;
		private System.Windows.Forms.Button play1m;
		private System.Windows.Forms.Button play1l;
		private System.Windows.Forms.Button play1k;
		private System.Windows.Forms.Button play1j;
		private System.Windows.Forms.Button play1i;
		private System.Windows.Forms.Button play1h;
		private System.Windows.Forms.Button play1g;
		private System.Windows.Forms.Button play1f;
		private System.Windows.Forms.Button play1e;
		private System.Windows.Forms.Button play1d;
		private System.Windows.Forms.Button play1c;
		private System.Windows.Forms.Button play1b;
		private System.Windows.Forms.Button play1a;
		private System.Windows.Forms.Button play2m;
		private System.Windows.Forms.Button play2l;
		private System.Windows.Forms.Button play2k;
		private System.Windows.Forms.Button play2j;
		private System.Windows.Forms.Button play2i;
		private System.Windows.Forms.Button play2h;
		private System.Windows.Forms.Button play2g;
		private System.Windows.Forms.Button play2f;
		private System.Windows.Forms.Button play2e;
		private System.Windows.Forms.Button play2d;
		private System.Windows.Forms.Button play2c;
		private System.Windows.Forms.Button play2b;
		private System.Windows.Forms.Button play2a;
		private System.Windows.Forms.Button play3m;
		private System.Windows.Forms.Button play3l;
		private System.Windows.Forms.Button play3k;
		private System.Windows.Forms.Button play3i;
		private System.Windows.Forms.Button play3h;
		private System.Windows.Forms.Button play3f;
		private System.Windows.Forms.Button play3e;
		private System.Windows.Forms.Button play3d;
		private System.Windows.Forms.Button play3c;
		private System.Windows.Forms.Button play3b;
		private System.Windows.Forms.Button play3a;
		private System.Windows.Forms.Button play4m;
		private System.Windows.Forms.Button play4l;
		private System.Windows.Forms.Button play4k;
		private System.Windows.Forms.Button play4j;
		private System.Windows.Forms.Button play4i;
		private System.Windows.Forms.Button play4h;
		private System.Windows.Forms.Button play4g;
		private System.Windows.Forms.Button play4f;
		private System.Windows.Forms.Button play4e;
		private System.Windows.Forms.Button play4d;
		private System.Windows.Forms.Button play4c;
		private System.Windows.Forms.Button play4b;
		private System.Windows.Forms.Button play4a;
		private System.Windows.Forms.Button c1a;
		private System.Windows.Forms.Button c1b;
		private System.Windows.Forms.Button c1c;
		private System.Windows.Forms.Button c1f;
		private System.Windows.Forms.Button c1e;
		private System.Windows.Forms.Button c1d;
		private System.Windows.Forms.Button c2m;
		private System.Windows.Forms.Button c2l;
		private System.Windows.Forms.Button c2k;
		private System.Windows.Forms.Button c2j;
		private System.Windows.Forms.Button c2i;
		private System.Windows.Forms.Button c2h;
		private System.Windows.Forms.Button c2g;
		private System.Windows.Forms.Button c2f;
		private System.Windows.Forms.Button c2e;
		private System.Windows.Forms.Button c2d;
		private System.Windows.Forms.Button c2c;
		private System.Windows.Forms.Button c2b;
		private System.Windows.Forms.Button c2a;
		private System.Windows.Forms.Button c1l;
		private System.Windows.Forms.Button c1k;
		private System.Windows.Forms.Button c1j;
		private System.Windows.Forms.Button c1i;
		private System.Windows.Forms.Button c1h;
		private System.Windows.Forms.Button c1g;
		private System.Windows.Forms.Button c1m;
		private System.Windows.Forms.Button c3m;
		private System.Windows.Forms.Button c3l;
		private System.Windows.Forms.Button c3k;
		private System.Windows.Forms.Button c3j;
		private System.Windows.Forms.Button c3i;
		private System.Windows.Forms.Button c3h;
		private System.Windows.Forms.Button c3g;
		private System.Windows.Forms.Button c3f;
		private System.Windows.Forms.Button c3e;
		private System.Windows.Forms.Button c3d;
		private System.Windows.Forms.Button c3c;
		private System.Windows.Forms.Button c3b;
		private System.Windows.Forms.Button c3a;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem dealNewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem passToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem clearSelectedToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rulesToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Button button16;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.Button p2win;
		private System.Windows.Forms.Button p4win;
		private System.Windows.Forms.Button p3win;
		private System.Windows.Forms.Button p1win;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Seat 0 is the user. Hands are sorted; played holds what each seat played last.
		/// </summary>
		public List<int>[] hands = Enumerable.Range(0, 4).Select(seat => new List<int>()).ToArray();
		/// <summary>
		/// The last play of each seat, shown in its play row until that seat plays again or a new
		/// deal starts.
		/// </summary>
		public List<int>[] played = Enumerable.Range(0, 4).Select(seat => new List<int>()).ToArray();
		/// <summary>
		/// table is the play to beat, empty when someone leads; selected is the user's picked
		/// cards.
		/// </summary>
		public List<int> table = new List<int>(), selected = new List<int>();
		/// <summary>
		/// Indexed by seat; cleared whenever a play is made or a trick ends.
		/// </summary>
		public bool[] passed = new bool[4];
		/// <summary>
		/// Zero-based seat to act.
		/// </summary>
		public int turn;
		public Random random = new Random();

		public Form1()
		{
			InitializeComponent();
			// Hands are still empty here, so ShowTable hides every card and only the deal prompt
			// appears.
			AskDeal();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every declared control and menu item, names it after its field and places the
		/// rows by name.
		/// </summary>
		private void InitializeComponent()
		{
			foreach (FieldInfo field in typeof(Form1).GetFields(BindingFlags.NonPublic | BindingFlags.Instance))
				if (field.FieldType.IsSubclassOf(typeof(Component)))
				{
					object item = Activator.CreateInstance(field.FieldType);
					field.SetValue(this, item);
					if (item is Control control)
					{
						control.Name = field.Name;
						Controls.Add(control);
					}
					else
					{
						string text = Regex.Replace(field.Name.Replace("ToolStripMenuItem", ""), "\\B[A-Z]", " $0");
						((ToolStripItem)item).Text = char.ToUpper(text[0]) + text.Substring(1);
						((ToolStripItem)item).Name = field.Name;
					}
				}
			for (int seat = 0; seat < 4; seat++)
			{
				int y = seat == 0 ? 280 : 70 * seat - 40;
				Control tag = Controls["button" + (14 + seat)];
				tag.Text = seat == 0 ? "You" : "Player " + (seat + 1);
				tag.SetBounds(10, y, 75, 28);
				for (int i = 0; i < 13; i++)
				{
					HandButton(seat, i).SetBounds(95 + 42 * i, y, 40, 28);
					if (seat == 0)
						HandButton(seat, i).Click += card_Click;
					else
						HandButton(seat, i).BackColor = Color.SteelBlue;
					PlayButton(seat, i).SetBounds(95 + 42 * i, seat == 0 ? 250 : y + 30, 40, 28);
				}
				string[] indicators = { "Pass", "noplay", "win" };
				for (int i = 0; i < 3; i++)
				{
					Control indicator = Controls["p" + (seat + 1) + indicators[i]];
					indicator.Text = new[] { "Pass", "No play", "Win" }[i];
					indicator.SetBounds(650 + 60 * i, y, 55, 28);
				}
			}
			msgBox.SetBounds(10, 320, 630, 28);
			ok.SetBounds(650, 315, 55, 28);
			ok.Text = "OK";
			ok.Click += ok_Click;
			dealNewToolStripMenuItem.Click += dealNew_Click;
			passToolStripMenuItem.Click += pass_Click;
			clearSelectedToolStripMenuItem.Click += (sender, e) =>
			{
				selected.Clear();
				lastClick = 13;
				ShowTable(msgBox.Text);
			};
			menuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, difficultyToolStripMenuItem, helpToolStripMenuItem });
			fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { dealNewToolStripMenuItem, passToolStripMenuItem, clearSelectedToolStripMenuItem, toolStripSeparator1, statisticsToolStripMenuItem, toolStripSeparator2, quitToolStripMenuItem });
			difficultyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { easyToolStripMenuItem, mediumToolStripMenuItem, difficultToolStripMenuItem });
			helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { rulesToolStripMenuItem, aboutToolStripMenuItem });
			mediumToolStripMenuItem.Checked = true;
			foreach (ToolStripMenuItem level in difficultyToolStripMenuItem.DropDownItems)
				level.Click += (sender, e) =>
				{
					foreach (ToolStripMenuItem other in difficultyToolStripMenuItem.DropDownItems)
						other.Checked = other == sender;
				};
			statisticsToolStripMenuItem.Click += (sender, e) => MessageBox.Show($"Wins: {wins}\nLoses: {loses}\nWins in a row: {winsRow}\nMost wins in a row: {winsRowMax}", "Statistics");
			rulesToolStripMenuItem.Click += (sender, e) => MessageBox.Show("Cards rank 3 lowest to A, then 2; suits D, C, H, S. Play a set (1 to 4 cards of one rank) or a run (3 or more ranks in a row, no 2s). To follow, play the same kind and count with a higher top card, or pass. When the turn comes back to the last player, the table clears and that player leads. The 3D leads the first game, the last winner later ones. The first to play out wins; at the next deal the one with most cards left gives the winner its highest card and gets one back.", "Rules");
			aboutToolStripMenuItem.Click += (sender, e) => MessageBox.Show("Winner card game", "About");
			quitToolStripMenuItem.Click += (sender, e) => Close();
			MainMenuStrip = menuStrip1;
			ClientSize = new Size(830, 355);
			Text = "Winner";
		}

		Control HandButton(int seat, int i)
		{
			// Seat 0 uses button1 to button13; seats 1 to 3 use c1a to c3m, where the letter is
			// the position in the hand.
			return Controls[seat == 0 ? "button" + (i + 1) : "c" + seat + (char)('a' + i)];
		}

		Control PlayButton(int seat, int i)
		{
			return Controls["play" + (seat + 1) + (char)('a' + i)];
		}

		static string CardText(int card)
		{
			// Example: card 30 has rank index 7, giving "10", and suit 2, giving "H", so it reads
			// "10H"; card 0 is "3D".
			return "3 4 5 6 7 8 9 10 J Q K A 2".Split()[card / 4] + "DCHS"[card % 4];
		}

		/// <summary>
		/// 1 for a set, 2 for a run, 0 for neither; the cards are sorted.
		/// </summary>
		public static int Kind(List<int> cards)
		{
			// One to four cards of one rank form a set; an empty list fails here and also falls
			// through to 0 below.
			if (cards.Count > 0 && cards.All(card => card / 4 == cards[0] / 4))
				return 1;
			// Each later card must be exactly one rank above the one before it and not a 2 (cards
			// 48 and up), so [4, 9, 14] is a run of 4, 5, 6.
			for (int i = 1; i < cards.Count; i++)
				if (cards[i] / 4 != cards[i - 1] / 4 + 1 || cards[i] >= 48)
					return 0;
			return cards.Count >= 3 ? 2 : 0;
		}

		public static bool Beats(List<int> cards, List<int> table)
		{
			// Leading onto an empty table allows any set or run; otherwise kind and count must
			// match and the top card decides. Example: table [20, 21] (8D 8C) is beaten by [24,
			// 27] (9D 9S), since 27 > 21.
			return Kind(cards) > 0 && (table.Count == 0 || Kind(cards) == Kind(table) && cards.Count == table.Count && cards.Last() > table.Last());
		}

		/// <summary>
		/// Every set and run in the sorted hand that beats the table, lowest first.
		/// </summary>
		public static List<List<int>> Plays(List<int> hand, List<int> table)
		{
			List<List<int>> plays = new List<List<int>>();
			// The highest card of each rank in the hand; runs are built only from these, so each
			// run uses the strongest suit of every rank.
			List<int> tops = hand.Where((card, i) => i == hand.Count - 1 || hand[i + 1] / 4 != card / 4).ToList();
			// Sets are only contiguous slices of one rank: for 4D 4C 4H this gives 4D, 4D 4C, 4D
			// 4C 4H, 4C, 4C 4H and 4H, but not 4D 4H.
			for (int i = 0; i < hand.Count; i++)
				for (int j = i; j < hand.Count && hand[j] / 4 == hand[i] / 4; j++)
					plays.Add(hand.GetRange(i, j - i + 1));
			// Every window of three or more tops is added; windows with a rank gap fail Kind and
			// are dropped by the Beats filter.
			for (int i = 0; i < tops.Count; i++)
				for (int count = 3; i + count <= tops.Count; count++)
					plays.Add(tops.GetRange(i, count));
			return plays.Where(play => Beats(play, table)).OrderBy(play => play.Last()).ToList();
		}

		void dealNew_Click(object sender, EventArgs e)
		{
			// Shuffles by sorting on random keys, then each seat takes 13 consecutive cards.
			List<int> deck = Enumerable.Range(0, 52).OrderBy(card => random.Next()).ToList();
			for (int seat = 0; seat < 4; seat++)
			{
				hands[seat] = deck.GetRange(13 * seat, 13);
				hands[seat].Sort();
				played[seat] = new List<int>();
			}
			table = new List<int>();
			selected = new List<int>();
			passed = new bool[4];
			winPosition = 5;
			lastClick = 13;
			endGameUserSelect = false;
			// The last winner leads; for the first game the lead goes to the seat whose sorted
			// hand begins with card 0 (3D).
			turn = whoWon > 0 ? whoWon - 1 : Array.FindIndex(hands, hand => hand[0] == 0);
			// Only a winning user has to pick the card to give, so play waits for that choice.
			passCardSelected = whoWon != 1;
			// A computer winner gives its lowest card; the argument is read before Exchange adds
			// the loser's card to that hand.
			if (whoWon > 1)
				Exchange(hands[turn][0]);
			// If the user leads, ComputerPlays does no moves and only shows the lead prompt.
			if (passCardSelected)
				ComputerPlays();
			else
				ShowTable("Click the card to give " + Controls["button" + (13 + whoLost)].Text + " and press OK.");
		}

		void card_Click(object sender, EventArgs e)
		{
			if (endGameUserSelect)
			{
				AskDeal();
				return;
			}
			// Turns a button name such as "button1" into hand index 0.
			lastClick = int.Parse(((Control)sender).Name.Substring(6)) - 1;
			// While choosing a card to give, a click replaces the selection, so only one card
			// stays selected.
			if (!passCardSelected)
				selected.Clear();
			// A second click on a selected card deselects it.
			if (!selected.Remove(hands[0][lastClick]))
				selected.Add(hands[0][lastClick]);
			ShowTable(msgBox.Text);
		}

		void ok_Click(object sender, EventArgs e)
		{
			// Kind and Beats need ascending order, and clicks can add cards in any order.
			selected.Sort();
			if (endGameUserSelect)
				AskDeal();
			else if (!passCardSelected && lastClick == 13)
				ShowTable("Click the card to give first.");
			else if (passCardSelected && !Beats(selected, table))
				ShowTable("Those cards don't beat the table.");
			else
			{
				// After a play or an exchange the user is back in play mode with an empty
				// selection, and the computer seats move until the user's turn.
				if (passCardSelected)
					Play(selected);
				else
					Exchange(hands[0][lastClick]);
				passCardSelected = true;
				selected = new List<int>();
				lastClick = 13;
				ComputerPlays();
			}
		}

		void pass_Click(object sender, EventArgs e)
		{
			if (endGameUserSelect)
				AskDeal();
			else if (table.Count == 0)
				ShowTable("You lead, so you can't pass.");
			else
			{
				Pass();
				ComputerPlays();
			}
		}

		/// <summary>
		/// The computer seats play in turn until it is the user's turn or the game is over.
		/// </summary>
		void ComputerPlays()
		{
			// Also stops when a play ends the game, since EndGame sets endGameUserSelect.
			while (turn != 0 && !endGameUserSelect)
			{
				List<List<int>> plays = Plays(hands[turn], table);
				// Easy picks a random legal play; Difficult takes the first play with most cards,
				// which is the lowest among the longest; Medium takes the play with the lowest top
				// card.
				if (plays.Count == 0)
					Pass();
				else if (easyToolStripMenuItem.Checked)
					Play(plays[random.Next(plays.Count)]);
				else
					Play(difficultToolStripMenuItem.Checked ? plays.OrderByDescending(play => play.Count).First() : plays[0]);
			}
			if (endGameUserSelect)
				AskDeal();
			else
				ShowTable(table.Count == 0 ? "You lead: select cards and press OK." : "Select cards that beat the table and press OK, or choose File > Pass.");
		}

		void Play(List<int> cards)
		{
			// Removes the played cards from the mover's hand.
			hands[turn].RemoveAll(cards.Contains);
			// The same list becomes both the mover's played row and the table; ok_Click then gives
			// selected a new list, so later clicks don't change it.
			played[turn] = table = cards;
			passed = new bool[4];
			// Marks this seat as the one to beat, so NextTurn can end the trick when the turn
			// comes back to it.
			winPosition = turn + 1;
			if (hands[turn].Count > 0)
				NextTurn();
			else
				EndGame();
		}

		void EndGame()
		{
			endGameUserSelect = true;
			whoWon = winPosition;
			// The first seat with the most cards left, one-based; ties go to the lower seat.
			whoLost = Array.FindIndex(hands, hand => hand.Count == hands.Max(other => other.Count)) + 1;
			// Statistics count only the user: any computer win is a loss.
			if (whoWon == 1)
			{
				wins++;
				winsRow++;
				winsRowMax = Math.Max(winsRowMax, winsRow);
			}
			else
			{
				loses++;
				winsRow = 0;
			}
		}

		/// <summary>
		/// The loser gives the winner its highest card and gets the given card back.
		/// </summary>
		void Exchange(int card)
		{
			List<int> winner = hands[whoWon - 1], loser = hands[whoLost - 1];
			// The loser's hand is sorted, so its last card is its highest.
			winner.Add(loser.Last());
			loser.RemoveAt(loser.Count - 1);
			// The given card comes from the winner's hand before the sort keeps both hands in
			// order.
			winner.Remove(card);
			loser.Add(card);
			winner.Sort();
			loser.Sort();
		}

		void AskDeal()
		{
			// Takes the winner's name from its seat label, button14 to button17.
			ShowTable((whoWon > 0 ? Controls["button" + (13 + whoWon)].Text + " won. " : "") + "Choose File > Deal New.");
		}

		void Pass()
		{
			passed[turn] = true;
			NextTurn();
		}

		/// <summary>
		/// When the turn comes back to the seat whose play stands, the trick is over.
		/// </summary>
		void NextTurn()
		{
			// Example: seat 2 plays, making winPosition 3, and seats 3, 0 and 1 pass; turn then
			// moves to 2, 2 + 1 == 3, so the table is cleared and seat 2 leads.
			turn = (turn + 1) % 4;
			if (turn + 1 == winPosition)
			{
				table = new List<int>();
				passed = new bool[4];
			}
		}

		/// <summary>
		/// Shows the hands, the played rows, the indicators and the message.
		/// </summary>
		void ShowTable(string message)
		{
			for (int seat = 0; seat < 4; seat++)
			{
				for (int i = 0; i < 13; i++)
				{
					// Computer hands stay face down; only the number of visible buttons shows how
					// many cards they hold.
					HandButton(seat, i).Visible = i < hands[seat].Count;
					PlayButton(seat, i).Visible = i < played[seat].Count;
					if (i < played[seat].Count)
						PlayButton(seat, i).Text = CardText(played[seat][i]);
					if (seat == 0 && i < hands[0].Count)
					{
						HandButton(0, i).Text = CardText(hands[0][i]);
						HandButton(0, i).BackColor = selected.Contains(hands[0][i]) ? Color.Gold : SystemColors.Control;
					}
				}
				Controls["p" + (seat + 1) + "Pass"].Visible = passed[seat];
				// Shown when a seat has passed and has no play that beats the current table.
				Controls["p" + (seat + 1) + "noplay"].Visible = passed[seat] && Plays(hands[seat], table).Count == 0;
				// During a game this marks the seat whose play stands; after the game it marks the
				// winner.
				Controls["p" + (seat + 1) + "win"].Visible = winPosition == seat + 1;
			}
			msgBox.Text = message;
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new Form1());
		}
	}
}
