// Replaces ArabicSupport's ArabicFixer: Arabic letters joined into presentation forms, lines in visual order for a left-to-right renderer.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public class ArabicFixer
	{
		// Base letter, then its isolated, final, initial and medial forms (0: none).
		private static readonly int[,] forms = {
			{ 0x0621, 0xFE80, 0, 0, 0 },                  // hamza
			{ 0x0622, 0xFE81, 0xFE82, 0, 0 },             // alef with madda
			{ 0x0623, 0xFE83, 0xFE84, 0, 0 },             // alef with hamza above
			{ 0x0624, 0xFE85, 0xFE86, 0, 0 },             // waw with hamza
			{ 0x0625, 0xFE87, 0xFE88, 0, 0 },             // alef with hamza below
			{ 0x0626, 0xFE89, 0xFE8A, 0xFE8B, 0xFE8C },   // yeh with hamza
			{ 0x0627, 0xFE8D, 0xFE8E, 0, 0 },             // alef
			{ 0x0628, 0xFE8F, 0xFE90, 0xFE91, 0xFE92 },   // beh
			{ 0x0629, 0xFE93, 0xFE94, 0, 0 },             // teh marbuta
			{ 0x062A, 0xFE95, 0xFE96, 0xFE97, 0xFE98 },   // teh
			{ 0x062B, 0xFE99, 0xFE9A, 0xFE9B, 0xFE9C },   // theh
			{ 0x062C, 0xFE9D, 0xFE9E, 0xFE9F, 0xFEA0 },   // jeem
			{ 0x062D, 0xFEA1, 0xFEA2, 0xFEA3, 0xFEA4 },   // hah
			{ 0x062E, 0xFEA5, 0xFEA6, 0xFEA7, 0xFEA8 },   // khah
			{ 0x062F, 0xFEA9, 0xFEAA, 0, 0 },             // dal
			{ 0x0630, 0xFEAB, 0xFEAC, 0, 0 },             // thal
			{ 0x0631, 0xFEAD, 0xFEAE, 0, 0 },             // reh
			{ 0x0632, 0xFEAF, 0xFEB0, 0, 0 },             // zain
			{ 0x0633, 0xFEB1, 0xFEB2, 0xFEB3, 0xFEB4 },   // seen
			{ 0x0634, 0xFEB5, 0xFEB6, 0xFEB7, 0xFEB8 },   // sheen
			{ 0x0635, 0xFEB9, 0xFEBA, 0xFEBB, 0xFEBC },   // sad
			{ 0x0636, 0xFEBD, 0xFEBE, 0xFEBF, 0xFEC0 },   // dad
			{ 0x0637, 0xFEC1, 0xFEC2, 0xFEC3, 0xFEC4 },   // tah
			{ 0x0638, 0xFEC5, 0xFEC6, 0xFEC7, 0xFEC8 },   // zah
			{ 0x0639, 0xFEC9, 0xFECA, 0xFECB, 0xFECC },   // ain
			{ 0x063A, 0xFECD, 0xFECE, 0xFECF, 0xFED0 },   // ghain
			{ 0x0640, 0x0640, 0x0640, 0x0640, 0x0640 },   // tatweel: joins both sides, stays as it is
			{ 0x0641, 0xFED1, 0xFED2, 0xFED3, 0xFED4 },   // feh
			{ 0x0642, 0xFED5, 0xFED6, 0xFED7, 0xFED8 },   // qaf
			{ 0x0643, 0xFED9, 0xFEDA, 0xFEDB, 0xFEDC },   // kaf
			{ 0x0644, 0xFEDD, 0xFEDE, 0xFEDF, 0xFEE0 },   // lam
			{ 0x0645, 0xFEE1, 0xFEE2, 0xFEE3, 0xFEE4 },   // meem
			{ 0x0646, 0xFEE5, 0xFEE6, 0xFEE7, 0xFEE8 },   // noon
			{ 0x0647, 0xFEE9, 0xFEEA, 0xFEEB, 0xFEEC },   // heh
			{ 0x0648, 0xFEED, 0xFEEE, 0, 0 },             // waw
			{ 0x0649, 0xFEEF, 0xFEF0, 0, 0 },             // alef maksura
			{ 0x064A, 0xFEF1, 0xFEF2, 0xFEF3, 0xFEF4 },   // yeh
		};

		// Alef form after lam, then the lam-alef ligature's isolated and final forms.
		private static readonly int[,] lamAlef = {
			{ 0x0622, 0xFEF5, 0xFEF6 },
			{ 0x0623, 0xFEF7, 0xFEF8 },
			{ 0x0625, 0xFEF9, 0xFEFA },
			{ 0x0627, 0xFEFB, 0xFEFC },
		};

		private const int Isolated = 1, Final = 2, Initial = 3, Medial = 4;

		public static string Fix(string str)
		{
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				if (HasArabicLetter(lines[i]))
					lines[i] = VisualOrder(Shape(lines[i]));
			}
			return string.Join("\n", lines);
		}

		// The line in reading order as clusters: a shaped letter with its harakat, or one other char.
		private static List<string> Shape(string line)
		{
			List<string> clusters = new List<string>();
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				int row = Row(c);
				if (IsHaraka(c) && clusters.Count > 0)
				{
					clusters[clusters.Count - 1] += c;
					continue;
				}
				if (row < 0)
				{
					clusters.Add(c.ToString());
					continue;
				}
				int prev = NeighbourLetter(line, i, -1);
				int next = NeighbourLetter(line, i, 1);
				bool joinsPrev = prev >= 0 && Row(line[prev]) >= 0 && forms[Row(line[prev]), Initial] != 0 && forms[row, Final] != 0;
				int alef = next >= 0 && c == '\u0644' ? LamAlefRow(line[next]) : -1;
				if (alef >= 0)
				{
					// Lam and alef become one ligature; the harakat between them stay with it.
					StringBuilder ligature = new StringBuilder();
					ligature.Append((char)lamAlef[alef, joinsPrev ? 2 : 1]);
					ligature.Append(line, i + 1, next - i - 1);
					clusters.Add(ligature.ToString());
					i = next;
					continue;
				}
				bool joinsNext = next >= 0 && forms[row, Initial] != 0 && Row(line[next]) >= 0 && forms[Row(line[next]), Final] != 0;
				int form = joinsPrev && joinsNext ? Medial : joinsPrev ? Final : joinsNext ? Initial : Isolated;
				clusters.Add(((char)forms[row, form]).ToString());
			}
			return clusters;
		}

		// Reverses the clusters for a left-to-right renderer; runs of digits and Latin letters (with the
		// spaces and punctuation between them) keep their reading order.
		private static string VisualOrder(List<string> clusters)
		{
			List<string> units = new List<string>();
			int i = 0;
			while (i < clusters.Count)
			{
				if (!IsLeftToRight(clusters[i][0]))
				{
					units.Add(clusters[i]);
					i++;
					continue;
				}
				int end = i;
				for (int j = i + 1; j < clusters.Count; j++)
				{
					if (IsLeftToRight(clusters[j][0]))
						end = j;
					else if (IsArabic(clusters[j][0]))
						break;
				}
				units.Add(string.Concat(clusters.GetRange(i, end - i + 1)));
				i = end + 1;
			}
			units.Reverse();
			return string.Concat(units);
		}

		// Index of the nearest letter before (step -1) or after (step 1) position i, harakat skipped; -1 if none.
		private static int NeighbourLetter(string line, int i, int step)
		{
			for (int j = i + step; j >= 0 && j < line.Length; j += step)
			{
				if (!IsHaraka(line[j]))
					return j;
			}
			return -1;
		}

		private static int Row(char c)
		{
			for (int r = 0; r < forms.GetLength(0); r++)
			{
				if (forms[r, 0] == c)
					return r;
			}
			return -1;
		}

		private static int LamAlefRow(char c)
		{
			for (int r = 0; r < lamAlef.GetLength(0); r++)
			{
				if (lamAlef[r, 0] == c)
					return r;
			}
			return -1;
		}

		private static bool HasArabicLetter(string line)
		{
			foreach (char c in line)
			{
				if (c >= '\u0621' && c <= '\u064A')
					return true;
			}
			return false;
		}

		private static bool IsHaraka(char c)
		{
			return c >= '\u064B' && c <= '\u0652';
		}

		private static bool IsArabic(char c)
		{
			return (c >= '\u0600' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');
		}

		// Digits (Arabic-Indic too) and non-Arabic letters.
		private static bool IsLeftToRight(char c)
		{
			return char.IsDigit(c) || (char.IsLetter(c) && !IsArabic(c));
		}
	}
}
