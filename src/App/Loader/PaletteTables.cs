/*
 * Holds three fixed tables that pair numeric codes with descriptions, plus a helper that splits
 * one delimited text row into a fixed number of values. The static constructor fills all three
 * arrays once, in the order primary, secondary, extended, calling StringTable.dt for every Desc.
 * It stores each finished array, with its length, in static fields that any code in the assembly
 * can read and reassign. Because the class declares a static constructor, the runtime runs it
 * before the first use of any static member, so even a first call to GetMassColumnData builds all
 * three tables before the row is split. The splitter shares no state with the tables and keeps
 * none between calls.
 */
using System.Collections.Generic;
using System.Text;

namespace App.Loader
{
	/// <summary>
	/// Within each table the codes are strictly ascending, so no code repeats inside one table, but
	/// they have gaps, so an array position is not the code it holds. To find a code, compare Code
	/// fields rather than index by code: past the first gap indexing is wrong, for example
	/// PrimaryPalette[15] holds Code 19, not 15.
	/// </summary>
	internal class PaletteTables
	{
		/// <summary>
		/// Set once by the static constructor to a 105-entry array whose codes rise from 0 to 255
		/// with gaps, so every code here lies in 0..255.
		/// </summary>
		internal static MapInfoConverter.PaletteInfo[] PrimaryPalette;

		/// <summary>
		/// Equals PrimaryPalette.Length, 105, as read at the end of the static constructor. It is a
		/// stored number, not a live view, so it would not follow a later reassignment of
		/// PrimaryPalette.
		/// </summary>
		internal static int PrimaryPaletteCount;

		/// <summary>
		/// Set to a 53-entry array whose codes run from 0 to 73 with gaps, followed by three codes
		/// above 65535 that close the table.
		/// </summary>
		internal static MapInfoConverter.PaletteInfo[] SecondaryPalette;

		/// <summary>
		/// Equals SecondaryPalette.Length, 53, taken when the array is published.
		/// </summary>
		internal static int SecondaryPaletteCount;

		/// <summary>
		/// Set to a 367-entry array whose codes rise from 256 to 65535. It shares no code value
		/// with the primary table, whose codes stop at 255.
		/// </summary>
		internal static MapInfoConverter.PaletteInfo[] ExtendedPalette;

		/// <summary>
		/// Equals ExtendedPalette.Length, 367, taken when the array is published.
		/// </summary>
		internal static int ExtendedPaletteCount;

		/// <summary>
		/// Builds each table in a local array, fills every slot, and only then stores it and its
		/// count in the static fields. Each allocation size must match the entries written: a
		/// larger size leaves null slots that the count still includes, and a smaller one throws
		/// IndexOutOfRangeException. If StringTable.dt throws for any entry, the constructor fails,
		/// the runtime raises TypeInitializationException, and every later use of the class fails
		/// the same way.
		/// </summary>
		static PaletteTables()
		{
			#region Palette

			// 105 slots, indices 0 to 104, each assigned exactly once below. Code is set
			// explicitly for every entry, so after index 14 it no longer follows the index.
			MapInfoConverter.PaletteInfo[] fPalette = new MapInfoConverter.PaletteInfo[105];

			// Codes 0 through 14 sit at the index equal to their value. This is the only place in
			// this table where that holds: after the first gap, the index grows more slowly than
			// the code and never catches up.
			fPalette[0] =
				new MapInfoConverter.PaletteInfo() { Code = 0, Desc = StringTable.dt(4393) };

			// Each entry is a new PaletteInfo created with an object initializer, so Code and then
			// Desc are assigned after construction. StringTable.dt is therefore called once per
			// entry, 525 times across the three tables, all during this constructor.
			fPalette[1] =
				new MapInfoConverter.PaletteInfo() { Code = 1, Desc = StringTable.dt(4408) };

			fPalette[2] =
				new MapInfoConverter.PaletteInfo() { Code = 2, Desc = StringTable.dt(4475) };

			fPalette[3] =
				new MapInfoConverter.PaletteInfo() { Code = 3, Desc = StringTable.dt(4542) };

			fPalette[4] =
				new MapInfoConverter.PaletteInfo() { Code = 4, Desc = StringTable.dt(4591) };

			fPalette[5] =
				new MapInfoConverter.PaletteInfo() { Code = 5, Desc = StringTable.dt(4616) };

			// Argument 4616 is passed again in the extended table, by codes 12043 and 19712.
			fPalette[6] =
				new MapInfoConverter.PaletteInfo() { Code = 6, Desc = StringTable.dt(4639) };

			// Argument 4652 reappears in the extended table for codes 22784 and 22789.
			fPalette[7] =
				new MapInfoConverter.PaletteInfo() { Code = 7, Desc = StringTable.dt(4652) };

			fPalette[8] =
				new MapInfoConverter.PaletteInfo() { Code = 8, Desc = StringTable.dt(4669) };

			// Argument 4706 is passed again by extended code 61451.
			fPalette[9] =
				new MapInfoConverter.PaletteInfo() { Code = 9, Desc = StringTable.dt(4706) };

			fPalette[10] =
				new MapInfoConverter.PaletteInfo() { Code = 10, Desc = StringTable.dt(4723) };

			// Argument 4796 is passed again by extended codes 12290 and 25608.
			fPalette[11] =
				new MapInfoConverter.PaletteInfo() { Code = 11, Desc = StringTable.dt(4796) };

			fPalette[12] =
				new MapInfoConverter.PaletteInfo() { Code = 12, Desc = StringTable.dt(4813) };

			fPalette[13] =
				new MapInfoConverter.PaletteInfo() { Code = 13, Desc = StringTable.dt(4848) };

			// Argument 4893 is passed again by secondary code 39.
			fPalette[14] =
				new MapInfoConverter.PaletteInfo() { Code = 14, Desc = StringTable.dt(4893) };

			// The first gap: codes 15 to 18 are absent. From here on, index and code differ, by 4
			// at this entry (index 15, Code 19).
			fPalette[15] =
				new MapInfoConverter.PaletteInfo() { Code = 19, Desc = StringTable.dt(4944) };

			// Codes 20, 21 and 22 all pass 5009 to StringTable.dt, so three codes share one
			// description argument. Any search from a Desc back to a Code would not give a single
			// answer here.
			fPalette[16] =
				new MapInfoConverter.PaletteInfo() { Code = 20, Desc = StringTable.dt(5009) };

			fPalette[17] =
				new MapInfoConverter.PaletteInfo() { Code = 21, Desc = StringTable.dt(5009) };

			fPalette[18] =
				new MapInfoConverter.PaletteInfo() { Code = 22, Desc = StringTable.dt(5009) };

			fPalette[19] =
				new MapInfoConverter.PaletteInfo() { Code = 23, Desc = StringTable.dt(5044) };

			fPalette[20] =
				new MapInfoConverter.PaletteInfo() { Code = 24, Desc = StringTable.dt(5073) };

			fPalette[21] =
				new MapInfoConverter.PaletteInfo() { Code = 25, Desc = StringTable.dt(5104) };

			// Argument 5143 is passed again by extended code 25603.
			fPalette[22] =
				new MapInfoConverter.PaletteInfo() { Code = 26, Desc = StringTable.dt(5143) };

			// Codes jump from 26 to 30. Codes 30, 31 and 32 again share one argument, 5160.
			fPalette[23] =
				new MapInfoConverter.PaletteInfo() { Code = 30, Desc = StringTable.dt(5160) };

			fPalette[24] =
				new MapInfoConverter.PaletteInfo() { Code = 31, Desc = StringTable.dt(5160) };

			fPalette[25] =
				new MapInfoConverter.PaletteInfo() { Code = 32, Desc = StringTable.dt(5160) };

			// Codes 40, 41, 50 and 59 follow with uneven gaps between them.
			fPalette[26] =
				new MapInfoConverter.PaletteInfo() { Code = 40, Desc = StringTable.dt(5201) };

			// Argument 5222 is used by codes 41, 59 and 69. It is one of three arguments that
			// appear three times in this table, next to 5009 and 5160.
			fPalette[27] =
				new MapInfoConverter.PaletteInfo() { Code = 41, Desc = StringTable.dt(5222) };

			// Argument 5235 is passed again by extended code 25872.
			fPalette[28] =
				new MapInfoConverter.PaletteInfo() { Code = 50, Desc = StringTable.dt(5235) };

			fPalette[29] =
				new MapInfoConverter.PaletteInfo() { Code = 59, Desc = StringTable.dt(5222) };

			fPalette[30] =
				new MapInfoConverter.PaletteInfo() { Code = 60, Desc = StringTable.dt(5244) };

			// Codes 60 to 83 are consecutive: 24 entries at indices 30 to 53. Within this run
			// index equals Code minus 30, so Code 70 sits at index 40.
			fPalette[31] =
				new MapInfoConverter.PaletteInfo() { Code = 61, Desc = StringTable.dt(5309) };

			fPalette[32] =
				new MapInfoConverter.PaletteInfo() { Code = 62, Desc = StringTable.dt(5372) };

			fPalette[33] =
				new MapInfoConverter.PaletteInfo() { Code = 63, Desc = StringTable.dt(5433) };

			fPalette[34] =
				new MapInfoConverter.PaletteInfo() { Code = 64, Desc = StringTable.dt(5494) };

			fPalette[35] =
				new MapInfoConverter.PaletteInfo() { Code = 65, Desc = StringTable.dt(5555) };

			fPalette[36] =
				new MapInfoConverter.PaletteInfo() { Code = 66, Desc = StringTable.dt(5610) };

			fPalette[37] =
				new MapInfoConverter.PaletteInfo() { Code = 67, Desc = StringTable.dt(5673) };

			fPalette[38] =
				new MapInfoConverter.PaletteInfo() { Code = 68, Desc = StringTable.dt(5744) };

			fPalette[39] =
				new MapInfoConverter.PaletteInfo() { Code = 69, Desc = StringTable.dt(5222) };

			fPalette[40] =
				new MapInfoConverter.PaletteInfo() { Code = 70, Desc = StringTable.dt(5815) };

			fPalette[41] =
				new MapInfoConverter.PaletteInfo() { Code = 71, Desc = StringTable.dt(5858) };

			fPalette[42] =
				new MapInfoConverter.PaletteInfo() { Code = 72, Desc = StringTable.dt(5913) };

			fPalette[43] =
				new MapInfoConverter.PaletteInfo() { Code = 73, Desc = StringTable.dt(5964) };

			fPalette[44] =
				new MapInfoConverter.PaletteInfo() { Code = 74, Desc = StringTable.dt(6003) };

			fPalette[45] =
				new MapInfoConverter.PaletteInfo() { Code = 75, Desc = StringTable.dt(6050) };

			fPalette[46] =
				new MapInfoConverter.PaletteInfo() { Code = 76, Desc = StringTable.dt(6095) };

			// Argument 6150 is passed again by extended code 25866.
			fPalette[47] =
				new MapInfoConverter.PaletteInfo() { Code = 77, Desc = StringTable.dt(6150) };

			fPalette[48] =
				new MapInfoConverter.PaletteInfo() { Code = 78, Desc = StringTable.dt(6163) };

			fPalette[49] =
				new MapInfoConverter.PaletteInfo() { Code = 79, Desc = StringTable.dt(6212) };

			// Argument 6231 returns twice in the extended table, for codes 26122 and 26136.
			// Argument 6238 on the next entry is reused by extended code 25875.
			fPalette[50] =
				new MapInfoConverter.PaletteInfo() { Code = 80, Desc = StringTable.dt(6231) };

			fPalette[51] =
				new MapInfoConverter.PaletteInfo() { Code = 81, Desc = StringTable.dt(6238) };

			fPalette[52] =
				new MapInfoConverter.PaletteInfo() { Code = 82, Desc = StringTable.dt(6251) };

			fPalette[53] =
				new MapInfoConverter.PaletteInfo() { Code = 83, Desc = StringTable.dt(6264) };

			// Codes 84 to 103 are absent. The next consecutive run covers 104 to 152 at indices 54
			// to 102, where index equals Code minus 50: Code 128 sits at index 78. Arguments 6277
			// and 6304 here are reused by the secondary table.
			fPalette[54] =
				new MapInfoConverter.PaletteInfo() { Code = 104, Desc = StringTable.dt(6277) };

			fPalette[55] =
				new MapInfoConverter.PaletteInfo() { Code = 105, Desc = StringTable.dt(6304) };

			fPalette[56] =
				new MapInfoConverter.PaletteInfo() { Code = 106, Desc = StringTable.dt(6345) };

			fPalette[57] =
				new MapInfoConverter.PaletteInfo() { Code = 107, Desc = StringTable.dt(6360) };

			fPalette[58] =
				new MapInfoConverter.PaletteInfo() { Code = 108, Desc = StringTable.dt(6387) };

			fPalette[59] =
				new MapInfoConverter.PaletteInfo() { Code = 109, Desc = StringTable.dt(6412) };

			fPalette[60] =
				new MapInfoConverter.PaletteInfo() { Code = 110, Desc = StringTable.dt(6459) };

			fPalette[61] =
				new MapInfoConverter.PaletteInfo() { Code = 111, Desc = StringTable.dt(6522) };

			fPalette[62] =
				new MapInfoConverter.PaletteInfo() { Code = 112, Desc = StringTable.dt(6561) };

			fPalette[63] =
				new MapInfoConverter.PaletteInfo() { Code = 113, Desc = StringTable.dt(6604) };

			fPalette[64] =
				new MapInfoConverter.PaletteInfo() { Code = 114, Desc = StringTable.dt(6661) };

			fPalette[65] =
				new MapInfoConverter.PaletteInfo() { Code = 115, Desc = StringTable.dt(6718) };

			fPalette[66] =
				new MapInfoConverter.PaletteInfo() { Code = 116, Desc = StringTable.dt(6773) };

			fPalette[67] =
				new MapInfoConverter.PaletteInfo() { Code = 117, Desc = StringTable.dt(6826) };

			fPalette[68] =
				new MapInfoConverter.PaletteInfo() { Code = 118, Desc = StringTable.dt(6889) };

			fPalette[69] =
				new MapInfoConverter.PaletteInfo() { Code = 119, Desc = StringTable.dt(6948) };

			fPalette[70] =
				new MapInfoConverter.PaletteInfo() { Code = 120, Desc = StringTable.dt(7003) };

			fPalette[71] =
				new MapInfoConverter.PaletteInfo() { Code = 121, Desc = StringTable.dt(7056) };

			fPalette[72] =
				new MapInfoConverter.PaletteInfo() { Code = 122, Desc = StringTable.dt(7101) };

			fPalette[73] =
				new MapInfoConverter.PaletteInfo() { Code = 123, Desc = StringTable.dt(7146) };

			fPalette[74] =
				new MapInfoConverter.PaletteInfo() { Code = 124, Desc = StringTable.dt(7189) };

			fPalette[75] =
				new MapInfoConverter.PaletteInfo() { Code = 125, Desc = StringTable.dt(7230) };

			fPalette[76] =
				new MapInfoConverter.PaletteInfo() { Code = 126, Desc = StringTable.dt(7281) };

			fPalette[77] =
				new MapInfoConverter.PaletteInfo() { Code = 127, Desc = StringTable.dt(7328) };

			// Argument 7369 is passed again by extended code 10240, so descriptions are shared
			// across tables as well as within them.
			fPalette[78] =
				new MapInfoConverter.PaletteInfo() { Code = 128, Desc = StringTable.dt(7369) };

			fPalette[79] =
				new MapInfoConverter.PaletteInfo() { Code = 129, Desc = StringTable.dt(7384) };

			fPalette[80] =
				new MapInfoConverter.PaletteInfo() { Code = 130, Desc = StringTable.dt(7417) };

			fPalette[81] =
				new MapInfoConverter.PaletteInfo() { Code = 131, Desc = StringTable.dt(7448) };

			fPalette[82] =
				new MapInfoConverter.PaletteInfo() { Code = 132, Desc = StringTable.dt(7469) };

			fPalette[83] =
				new MapInfoConverter.PaletteInfo() { Code = 133, Desc = StringTable.dt(7522) };

			fPalette[84] =
				new MapInfoConverter.PaletteInfo() { Code = 134, Desc = StringTable.dt(7553) };

			fPalette[85] =
				new MapInfoConverter.PaletteInfo() { Code = 135, Desc = StringTable.dt(7578) };

			fPalette[86] =
				new MapInfoConverter.PaletteInfo() { Code = 136, Desc = StringTable.dt(7603) };

			fPalette[87] =
				new MapInfoConverter.PaletteInfo() { Code = 137, Desc = StringTable.dt(7612) };

			fPalette[88] =
				new MapInfoConverter.PaletteInfo() { Code = 138, Desc = StringTable.dt(7623) };

			fPalette[89] =
				new MapInfoConverter.PaletteInfo() { Code = 139, Desc = StringTable.dt(7668) };

			fPalette[90] =
				new MapInfoConverter.PaletteInfo() { Code = 140, Desc = StringTable.dt(7687) };

			fPalette[91] =
				new MapInfoConverter.PaletteInfo() { Code = 141, Desc = StringTable.dt(7704) };

			fPalette[92] =
				new MapInfoConverter.PaletteInfo() { Code = 142, Desc = StringTable.dt(7723) };

			fPalette[93] =
				new MapInfoConverter.PaletteInfo() { Code = 143, Desc = StringTable.dt(7758) };

			fPalette[94] =
				new MapInfoConverter.PaletteInfo() { Code = 144, Desc = StringTable.dt(7773) };

			fPalette[95] =
				new MapInfoConverter.PaletteInfo() { Code = 145, Desc = StringTable.dt(7790) };

			fPalette[96] =
				new MapInfoConverter.PaletteInfo() { Code = 146, Desc = StringTable.dt(7805) };

			fPalette[97] =
				new MapInfoConverter.PaletteInfo() { Code = 147, Desc = StringTable.dt(7836) };

			fPalette[98] =
				new MapInfoConverter.PaletteInfo() { Code = 148, Desc = StringTable.dt(7865) };

			fPalette[99] =
				new MapInfoConverter.PaletteInfo() { Code = 149, Desc = StringTable.dt(7900) };

			fPalette[100] =
				new MapInfoConverter.PaletteInfo() { Code = 150, Desc = StringTable.dt(7927) };

			fPalette[101] =
				new MapInfoConverter.PaletteInfo() { Code = 151, Desc = StringTable.dt(7934) };

			fPalette[102] =
				new MapInfoConverter.PaletteInfo() { Code = 152, Desc = StringTable.dt(7953) };

			// After 152 only 254 and 255 remain. The table's largest code is 255, so every code in
			// it fits in 0..255.
			fPalette[103] =
				new MapInfoConverter.PaletteInfo() { Code = 254, Desc = StringTable.dt(7964) };

			fPalette[104] =
				new MapInfoConverter.PaletteInfo() { Code = 255, Desc = StringTable.dt(7987) };

			// Published only after all 105 slots are set.
			PrimaryPalette = fPalette;
			// Read from the array just stored rather than written as a literal, so it follows any
			// change to the allocation size. It does not detect slots left null.
			PrimaryPaletteCount = PrimaryPalette.Length;

			#endregion

			#region Palette_T

			// 53 slots, indices 0 to 52.
			MapInfoConverter.PaletteInfo[] fPalette_T = new MapInfoConverter.PaletteInfo[53];

			// Codes 0 through 12 repeat values the primary table also uses. A code alone does not
			// say which table it belongs to; the caller's choice of table decides its description.
			fPalette_T[0] =
				new MapInfoConverter.PaletteInfo() { Code = 0, Desc = StringTable.dt(8046) };

			fPalette_T[1] =
				new MapInfoConverter.PaletteInfo() { Code = 1, Desc = StringTable.dt(8059) };

			fPalette_T[2] =
				new MapInfoConverter.PaletteInfo() { Code = 2, Desc = StringTable.dt(8088) };

			fPalette_T[3] =
				new MapInfoConverter.PaletteInfo() { Code = 3, Desc = StringTable.dt(8117) };

			// Code 4 passes 6304 and code 5 passes 6277. These are the arguments the primary table
			// gives codes 105 and 104, used here in reverse order. Code 18 below passes 6277 as
			// well.
			fPalette_T[4] =
				new MapInfoConverter.PaletteInfo() { Code = 4, Desc = StringTable.dt(6304) };

			fPalette_T[5] =
				new MapInfoConverter.PaletteInfo() { Code = 5, Desc = StringTable.dt(6277) };

			fPalette_T[6] =
				new MapInfoConverter.PaletteInfo() { Code = 6, Desc = StringTable.dt(8166) };

			fPalette_T[7] =
				new MapInfoConverter.PaletteInfo() { Code = 7, Desc = StringTable.dt(8189) };

			fPalette_T[8] =
				new MapInfoConverter.PaletteInfo() { Code = 8, Desc = StringTable.dt(8258) };

			fPalette_T[9] =
				new MapInfoConverter.PaletteInfo() { Code = 9, Desc = StringTable.dt(8289) };

			fPalette_T[10] =
				new MapInfoConverter.PaletteInfo() { Code = 10, Desc = StringTable.dt(8342) };

			fPalette_T[11] =
				new MapInfoConverter.PaletteInfo() { Code = 11, Desc = StringTable.dt(8375) };

			fPalette_T[12] =
				new MapInfoConverter.PaletteInfo() { Code = 12, Desc = StringTable.dt(8416) };

			// Codes 13 to 17 are absent, and so are 19 and 23 just after. From here, index and
			// code no longer match.
			fPalette_T[13] =
				new MapInfoConverter.PaletteInfo() { Code = 18, Desc = StringTable.dt(6277) };

			fPalette_T[14] =
				new MapInfoConverter.PaletteInfo() { Code = 20, Desc = StringTable.dt(8451) };

			fPalette_T[15] =
				new MapInfoConverter.PaletteInfo() { Code = 21, Desc = StringTable.dt(8482) };

			fPalette_T[16] =
				new MapInfoConverter.PaletteInfo() { Code = 22, Desc = StringTable.dt(8513) };

			fPalette_T[17] =
				new MapInfoConverter.PaletteInfo() { Code = 24, Desc = StringTable.dt(8538) };

			fPalette_T[18] =
				new MapInfoConverter.PaletteInfo() { Code = 25, Desc = StringTable.dt(8549) };

			// Codes 26 and 27 share argument 8594.
			fPalette_T[19] =
				new MapInfoConverter.PaletteInfo() { Code = 26, Desc = StringTable.dt(8594) };

			fPalette_T[20] =
				new MapInfoConverter.PaletteInfo() { Code = 27, Desc = StringTable.dt(8594) };

			fPalette_T[21] =
				new MapInfoConverter.PaletteInfo() { Code = 28, Desc = StringTable.dt(8605) };

			fPalette_T[22] =
				new MapInfoConverter.PaletteInfo() { Code = 29, Desc = StringTable.dt(8636) };

			fPalette_T[23] =
				new MapInfoConverter.PaletteInfo() { Code = 30, Desc = StringTable.dt(8681) };

			fPalette_T[24] =
				new MapInfoConverter.PaletteInfo() { Code = 31, Desc = StringTable.dt(8724) };

			fPalette_T[25] =
				new MapInfoConverter.PaletteInfo() { Code = 32, Desc = StringTable.dt(8733) };

			fPalette_T[26] =
				new MapInfoConverter.PaletteInfo() { Code = 33, Desc = StringTable.dt(8788) };

			fPalette_T[27] =
				new MapInfoConverter.PaletteInfo() { Code = 34, Desc = StringTable.dt(8829) };

			fPalette_T[28] =
				new MapInfoConverter.PaletteInfo() { Code = 35, Desc = StringTable.dt(8874) };

			fPalette_T[29] =
				new MapInfoConverter.PaletteInfo() { Code = 36, Desc = StringTable.dt(8921) };

			fPalette_T[30] =
				new MapInfoConverter.PaletteInfo() { Code = 37, Desc = StringTable.dt(8954) };

			fPalette_T[31] =
				new MapInfoConverter.PaletteInfo() { Code = 38, Desc = StringTable.dt(8991) };

			// Code 39 passes 4893, the same argument as primary code 14.
			fPalette_T[32] =
				new MapInfoConverter.PaletteInfo() { Code = 39, Desc = StringTable.dt(4893) };

			fPalette_T[33] =
				new MapInfoConverter.PaletteInfo() { Code = 40, Desc = StringTable.dt(9062) };

			fPalette_T[34] =
				new MapInfoConverter.PaletteInfo() { Code = 41, Desc = StringTable.dt(9085) };

			fPalette_T[35] =
				new MapInfoConverter.PaletteInfo() { Code = 42, Desc = StringTable.dt(9128) };

			fPalette_T[36] =
				new MapInfoConverter.PaletteInfo() { Code = 43, Desc = StringTable.dt(9159) };

			// Codes 44 to 60 are absent. Codes 61 to 73 are consecutive with index equal to Code
			// minus 24, for example Code 66 at index 42.
			fPalette_T[37] =
				new MapInfoConverter.PaletteInfo() { Code = 61, Desc = StringTable.dt(9194) };

			fPalette_T[38] =
				new MapInfoConverter.PaletteInfo() { Code = 62, Desc = StringTable.dt(9243) };

			fPalette_T[39] =
				new MapInfoConverter.PaletteInfo() { Code = 63, Desc = StringTable.dt(9280) };

			fPalette_T[40] =
				new MapInfoConverter.PaletteInfo() { Code = 64, Desc = StringTable.dt(9313) };

			fPalette_T[41] =
				new MapInfoConverter.PaletteInfo() { Code = 65, Desc = StringTable.dt(9332) };

			fPalette_T[42] =
				new MapInfoConverter.PaletteInfo() { Code = 66, Desc = StringTable.dt(9351) };

			fPalette_T[43] =
				new MapInfoConverter.PaletteInfo() { Code = 67, Desc = StringTable.dt(9406) };

			fPalette_T[44] =
				new MapInfoConverter.PaletteInfo() { Code = 68, Desc = StringTable.dt(9421) };

			fPalette_T[45] =
				new MapInfoConverter.PaletteInfo() { Code = 69, Desc = StringTable.dt(9446) };

			fPalette_T[46] =
				new MapInfoConverter.PaletteInfo() { Code = 70, Desc = StringTable.dt(9497) };

			fPalette_T[47] =
				new MapInfoConverter.PaletteInfo() { Code = 71, Desc = StringTable.dt(9508) };

			fPalette_T[48] =
				new MapInfoConverter.PaletteInfo() { Code = 72, Desc = StringTable.dt(9547) };

			fPalette_T[49] =
				new MapInfoConverter.PaletteInfo() { Code = 73, Desc = StringTable.dt(9562) };

			// The last three codes exceed 65535, the largest code in the extended table, unlike
			// every other code here. 69395 passes 8451, the same as code 20 above, and 69396
			// passes 9280, the same as code 63.
			fPalette_T[50] =
				new MapInfoConverter.PaletteInfo()
				{ Code = 69395, Desc = StringTable.dt(8451) };

			fPalette_T[51] =
				new MapInfoConverter.PaletteInfo() { Code = 69396, Desc = StringTable.dt(9280) };

			// 69631 passes 9593, the argument the extended table gives its last code, 65535.
			fPalette_T[52] =
				new MapInfoConverter.PaletteInfo()
				{ Code = 69631, Desc = StringTable.dt(9593) };

			// Published only after all 53 slots are set.
			SecondaryPalette = fPalette_T;
			// Taken from the stored array, so it stays equal to the allocation size of 53.
			SecondaryPaletteCount = SecondaryPalette.Length;

			#endregion

			#region Palette_A

			// 367 slots, indices 0 to 366: the largest of the three tables.
			MapInfoConverter.PaletteInfo[] fPalette_A = new MapInfoConverter.PaletteInfo[367];

			// The table opens with multiples of 256: 256, 512, 768 and so on up to 4608, which is
			// 18 × 256, at indices 0 to 17. 4864 is skipped, so 5120 follows 4608.
			fPalette_A[0] =
				new MapInfoConverter.PaletteInfo() { Code = 256, Desc = StringTable.dt(9658) };

			fPalette_A[1] =
				new MapInfoConverter.PaletteInfo() { Code = 512, Desc = StringTable.dt(9709) };

			fPalette_A[2] =
				new MapInfoConverter.PaletteInfo() { Code = 768, Desc = StringTable.dt(9752) };

			fPalette_A[3] =
				new MapInfoConverter.PaletteInfo() { Code = 1024, Desc = StringTable.dt(9801) };

			fPalette_A[4] =
				new MapInfoConverter.PaletteInfo() { Code = 1280, Desc = StringTable.dt(9850) };

			fPalette_A[5] =
				new MapInfoConverter.PaletteInfo() { Code = 1536, Desc = StringTable.dt(9903) };

			fPalette_A[6] =
				new MapInfoConverter.PaletteInfo() { Code = 1792, Desc = StringTable.dt(9944) };

			fPalette_A[7] =
				new MapInfoConverter.PaletteInfo() { Code = 2048, Desc = StringTable.dt(9985) };

			fPalette_A[8] =
				new MapInfoConverter.PaletteInfo() { Code = 2304, Desc = StringTable.dt(10024) };

			fPalette_A[9] =
				new MapInfoConverter.PaletteInfo() { Code = 2560, Desc = StringTable.dt(10061) };

			fPalette_A[10] =
				new MapInfoConverter.PaletteInfo() { Code = 2816, Desc = StringTable.dt(10098) };

			fPalette_A[11] =
				new MapInfoConverter.PaletteInfo() { Code = 3072, Desc = StringTable.dt(10155) };

			fPalette_A[12] =
				new MapInfoConverter.PaletteInfo() { Code = 3328, Desc = StringTable.dt(10210) };

			fPalette_A[13] =
				new MapInfoConverter.PaletteInfo() { Code = 3584, Desc = StringTable.dt(10265) };

			fPalette_A[14] =
				new MapInfoConverter.PaletteInfo() { Code = 3840, Desc = StringTable.dt(10302) };

			fPalette_A[15] =
				new MapInfoConverter.PaletteInfo() { Code = 4096, Desc = StringTable.dt(10337) };

			fPalette_A[16] =
				new MapInfoConverter.PaletteInfo() { Code = 4352, Desc = StringTable.dt(10372) };

			fPalette_A[17] =
				new MapInfoConverter.PaletteInfo() { Code = 4608, Desc = StringTable.dt(10411) };

			fPalette_A[18] =
				new MapInfoConverter.PaletteInfo() { Code = 5120, Desc = StringTable.dt(10464) };

			fPalette_A[19] =
				new MapInfoConverter.PaletteInfo() { Code = 5376, Desc = StringTable.dt(10523) };

			// 5632, which is 22 × 256, starts a run of consecutive codes up to 5654: 23 entries.
			// Many later groups have the same shape, a multiple of 256 followed by the next few
			// integers.
			fPalette_A[20] =
				new MapInfoConverter.PaletteInfo() { Code = 5632, Desc = StringTable.dt(10578) };

			fPalette_A[21] =
				new MapInfoConverter.PaletteInfo() { Code = 5633, Desc = StringTable.dt(10587) };

			fPalette_A[22] =
				new MapInfoConverter.PaletteInfo() { Code = 5634, Desc = StringTable.dt(10616) };

			fPalette_A[23] =
				new MapInfoConverter.PaletteInfo() { Code = 5635, Desc = StringTable.dt(10635) };

			fPalette_A[24] =
				new MapInfoConverter.PaletteInfo() { Code = 5636, Desc = StringTable.dt(10652) };

			fPalette_A[25] =
				new MapInfoConverter.PaletteInfo() { Code = 5637, Desc = StringTable.dt(10721) };

			fPalette_A[26] =
				new MapInfoConverter.PaletteInfo() { Code = 5638, Desc = StringTable.dt(10782) };

			fPalette_A[27] =
				new MapInfoConverter.PaletteInfo() { Code = 5639, Desc = StringTable.dt(10833) };

			fPalette_A[28] =
				new MapInfoConverter.PaletteInfo() { Code = 5640, Desc = StringTable.dt(10880) };

			fPalette_A[29] =
				new MapInfoConverter.PaletteInfo() { Code = 5641, Desc = StringTable.dt(10931) };

			fPalette_A[30] =
				new MapInfoConverter.PaletteInfo() { Code = 5642, Desc = StringTable.dt(10982) };

			fPalette_A[31] =
				new MapInfoConverter.PaletteInfo() { Code = 5643, Desc = StringTable.dt(11031) };

			fPalette_A[32] =
				new MapInfoConverter.PaletteInfo() { Code = 5644, Desc = StringTable.dt(11080) };

			fPalette_A[33] =
				new MapInfoConverter.PaletteInfo() { Code = 5645, Desc = StringTable.dt(11133) };

			fPalette_A[34] =
				new MapInfoConverter.PaletteInfo() { Code = 5646, Desc = StringTable.dt(11194) };

			fPalette_A[35] =
				new MapInfoConverter.PaletteInfo() { Code = 5647, Desc = StringTable.dt(11225) };

			fPalette_A[36] =
				new MapInfoConverter.PaletteInfo() { Code = 5648, Desc = StringTable.dt(11268) };

			fPalette_A[37] =
				new MapInfoConverter.PaletteInfo() { Code = 5649, Desc = StringTable.dt(11315) };

			fPalette_A[38] =
				new MapInfoConverter.PaletteInfo() { Code = 5650, Desc = StringTable.dt(11362) };

			fPalette_A[39] =
				new MapInfoConverter.PaletteInfo() { Code = 5651, Desc = StringTable.dt(11407) };

			fPalette_A[40] =
				new MapInfoConverter.PaletteInfo() { Code = 5652, Desc = StringTable.dt(11458) };

			fPalette_A[41] =
				new MapInfoConverter.PaletteInfo() { Code = 5653, Desc = StringTable.dt(11511) };

			fPalette_A[42] =
				new MapInfoConverter.PaletteInfo() { Code = 5654, Desc = StringTable.dt(11554) };

			// 6152 and 6918 are the only codes before 7168 that are neither a multiple of 256 nor
			// part of a consecutive run. 6152 is 24 × 256 + 8, and 6918 is 27 × 256 + 6.
			fPalette_A[43] =
				new MapInfoConverter.PaletteInfo() { Code = 6152, Desc = StringTable.dt(11611) };

			// 6912 passes 10578, the same argument as 5632. Two codes that each head a group share
			// one description argument.
			fPalette_A[44] =
				new MapInfoConverter.PaletteInfo() { Code = 6912, Desc = StringTable.dt(10578) };

			fPalette_A[45] =
				new MapInfoConverter.PaletteInfo() { Code = 6918, Desc = StringTable.dt(11636) };

			// 7168 to 7179 is the next consecutive run, 12 codes at indices 46 to 57.
			fPalette_A[46] =
				new MapInfoConverter.PaletteInfo() { Code = 7168, Desc = StringTable.dt(11671) };

			fPalette_A[47] =
				new MapInfoConverter.PaletteInfo() { Code = 7169, Desc = StringTable.dt(11702) };

			fPalette_A[48] =
				new MapInfoConverter.PaletteInfo() { Code = 7170, Desc = StringTable.dt(11749) };

			fPalette_A[49] =
				new MapInfoConverter.PaletteInfo() { Code = 7171, Desc = StringTable.dt(11806) };

			fPalette_A[50] =
				new MapInfoConverter.PaletteInfo() { Code = 7172, Desc = StringTable.dt(11869) };

			fPalette_A[51] =
				new MapInfoConverter.PaletteInfo() { Code = 7173, Desc = StringTable.dt(11920) };

			fPalette_A[52] =
				new MapInfoConverter.PaletteInfo() { Code = 7174, Desc = StringTable.dt(11989) };

			fPalette_A[53] =
				new MapInfoConverter.PaletteInfo() { Code = 7175, Desc = StringTable.dt(12036) };

			fPalette_A[54] =
				new MapInfoConverter.PaletteInfo() { Code = 7176, Desc = StringTable.dt(12087) };

			fPalette_A[55] =
				new MapInfoConverter.PaletteInfo() { Code = 7177, Desc = StringTable.dt(12140) };

			fPalette_A[56] =
				new MapInfoConverter.PaletteInfo() { Code = 7178, Desc = StringTable.dt(12179) };

			fPalette_A[57] =
				new MapInfoConverter.PaletteInfo() { Code = 7179, Desc = StringTable.dt(12208) };

			fPalette_A[58] =
				new MapInfoConverter.PaletteInfo() { Code = 7424, Desc = StringTable.dt(12217) };

			fPalette_A[59] =
				new MapInfoConverter.PaletteInfo() { Code = 7680, Desc = StringTable.dt(12256) };

			fPalette_A[60] =
				new MapInfoConverter.PaletteInfo() { Code = 7936, Desc = StringTable.dt(12325) };

			fPalette_A[61] =
				new MapInfoConverter.PaletteInfo() { Code = 8192, Desc = StringTable.dt(12372) };

			fPalette_A[62] =
				new MapInfoConverter.PaletteInfo() { Code = 8448, Desc = StringTable.dt(12399) };

			// 8463 is 8448 + 15 and stands alone: 8449 to 8462 are absent.
			fPalette_A[63] =
				new MapInfoConverter.PaletteInfo() { Code = 8463, Desc = StringTable.dt(12462) };

			fPalette_A[64] =
				new MapInfoConverter.PaletteInfo() { Code = 8704, Desc = StringTable.dt(12493) };

			fPalette_A[65] =
				new MapInfoConverter.PaletteInfo() { Code = 8960, Desc = StringTable.dt(12524) };

			fPalette_A[66] =
				new MapInfoConverter.PaletteInfo() { Code = 9216, Desc = StringTable.dt(12557) };

			fPalette_A[67] =
				new MapInfoConverter.PaletteInfo() { Code = 9472, Desc = StringTable.dt(12604) };

			fPalette_A[68] =
				new MapInfoConverter.PaletteInfo() { Code = 9728, Desc = StringTable.dt(12631) };

			// 9984 repeats argument 12372 from 8192, and 10240 below uses 7369, primary code 128's
			// argument.
			fPalette_A[69] =
				new MapInfoConverter.PaletteInfo() { Code = 9984, Desc = StringTable.dt(12372) };

			fPalette_A[70] =
				new MapInfoConverter.PaletteInfo() { Code = 10240, Desc = StringTable.dt(7369) };

			fPalette_A[71] =
				new MapInfoConverter.PaletteInfo() { Code = 10496, Desc = StringTable.dt(12668) };

			fPalette_A[72] =
				new MapInfoConverter.PaletteInfo() { Code = 10752, Desc = StringTable.dt(12705) };

			// 10752 to 10770 form one run of 19 codes starting at index 72. Position arithmetic
			// works only inside such a run: Code 10760 sits at index 72 + 8 = 80.
			fPalette_A[73] =
				new MapInfoConverter.PaletteInfo() { Code = 10753, Desc = StringTable.dt(12744) };

			fPalette_A[74] =
				new MapInfoConverter.PaletteInfo() { Code = 10754, Desc = StringTable.dt(12803) };

			fPalette_A[75] =
				new MapInfoConverter.PaletteInfo() { Code = 10755, Desc = StringTable.dt(12856) };

			fPalette_A[76] =
				new MapInfoConverter.PaletteInfo() { Code = 10756, Desc = StringTable.dt(12891) };

			fPalette_A[77] =
				new MapInfoConverter.PaletteInfo() { Code = 10757, Desc = StringTable.dt(12944) };

			fPalette_A[78] =
				new MapInfoConverter.PaletteInfo() { Code = 10758, Desc = StringTable.dt(13021) };

			fPalette_A[79] =
				new MapInfoConverter.PaletteInfo() { Code = 10759, Desc = StringTable.dt(13090) };

			fPalette_A[80] =
				new MapInfoConverter.PaletteInfo() { Code = 10760, Desc = StringTable.dt(13141) };

			fPalette_A[81] =
				new MapInfoConverter.PaletteInfo() { Code = 10761, Desc = StringTable.dt(13198) };

			fPalette_A[82] =
				new MapInfoConverter.PaletteInfo() { Code = 10762, Desc = StringTable.dt(13257) };

			fPalette_A[83] =
				new MapInfoConverter.PaletteInfo() { Code = 10763, Desc = StringTable.dt(13274) };

			fPalette_A[84] =
				new MapInfoConverter.PaletteInfo() { Code = 10764, Desc = StringTable.dt(13321) };

			fPalette_A[85] =
				new MapInfoConverter.PaletteInfo() { Code = 10765, Desc = StringTable.dt(13354) };

			fPalette_A[86] =
				new MapInfoConverter.PaletteInfo() { Code = 10766, Desc = StringTable.dt(13415) };

			fPalette_A[87] =
				new MapInfoConverter.PaletteInfo() { Code = 10767, Desc = StringTable.dt(13424) };

			fPalette_A[88] =
				new MapInfoConverter.PaletteInfo() { Code = 10768, Desc = StringTable.dt(13481) };

			fPalette_A[89] =
				new MapInfoConverter.PaletteInfo() { Code = 10769, Desc = StringTable.dt(13532) };

			fPalette_A[90] =
				new MapInfoConverter.PaletteInfo() { Code = 10770, Desc = StringTable.dt(13607) };

			// From 11008 through 12296 the groups start at each multiple of 256 from 43 × 256 to
			// 48 × 256 in turn. They hold runs of 5, 12, 12, 12, 24 and 9 codes.
			fPalette_A[91] =
				new MapInfoConverter.PaletteInfo() { Code = 11008, Desc = StringTable.dt(13664) };

			fPalette_A[92] =
				new MapInfoConverter.PaletteInfo() { Code = 11009, Desc = StringTable.dt(13683) };

			fPalette_A[93] =
				new MapInfoConverter.PaletteInfo() { Code = 11010, Desc = StringTable.dt(13716) };

			fPalette_A[94] =
				new MapInfoConverter.PaletteInfo() { Code = 11011, Desc = StringTable.dt(13751) };

			fPalette_A[95] =
				new MapInfoConverter.PaletteInfo() { Code = 11012, Desc = StringTable.dt(13766) };

			fPalette_A[96] =
				new MapInfoConverter.PaletteInfo() { Code = 11264, Desc = StringTable.dt(13821) };

			fPalette_A[97] =
				new MapInfoConverter.PaletteInfo() { Code = 11265, Desc = StringTable.dt(13868) };

			fPalette_A[98] =
				new MapInfoConverter.PaletteInfo() { Code = 11266, Desc = StringTable.dt(13877) };

			fPalette_A[99] =
				new MapInfoConverter.PaletteInfo() { Code = 11267, Desc = StringTable.dt(13888) };

			fPalette_A[100] =
				new MapInfoConverter.PaletteInfo() { Code = 11268, Desc = StringTable.dt(13909) };

			fPalette_A[101] =
				new MapInfoConverter.PaletteInfo() { Code = 11269, Desc = StringTable.dt(13952) };

			fPalette_A[102] =
				new MapInfoConverter.PaletteInfo() { Code = 11270, Desc = StringTable.dt(13963) };

			fPalette_A[103] =
				new MapInfoConverter.PaletteInfo() { Code = 11271, Desc = StringTable.dt(13980) };

			fPalette_A[104] =
				new MapInfoConverter.PaletteInfo() { Code = 11272, Desc = StringTable.dt(14013) };

			fPalette_A[105] =
				new MapInfoConverter.PaletteInfo() { Code = 11273, Desc = StringTable.dt(14028) };

			fPalette_A[106] =
				new MapInfoConverter.PaletteInfo() { Code = 11274, Desc = StringTable.dt(14035) };

			fPalette_A[107] =
				new MapInfoConverter.PaletteInfo() { Code = 11275, Desc = StringTable.dt(14064) };

			fPalette_A[108] =
				new MapInfoConverter.PaletteInfo() { Code = 11520, Desc = StringTable.dt(14105) };

			fPalette_A[109] =
				new MapInfoConverter.PaletteInfo() { Code = 11521, Desc = StringTable.dt(14156) };

			fPalette_A[110] =
				new MapInfoConverter.PaletteInfo() { Code = 11522, Desc = StringTable.dt(14167) };

			fPalette_A[111] =
				new MapInfoConverter.PaletteInfo() { Code = 11523, Desc = StringTable.dt(14198) };

			fPalette_A[112] =
				new MapInfoConverter.PaletteInfo() { Code = 11524, Desc = StringTable.dt(14217) };

			fPalette_A[113] =
				new MapInfoConverter.PaletteInfo() { Code = 11525, Desc = StringTable.dt(14230) };

			fPalette_A[114] =
				new MapInfoConverter.PaletteInfo() { Code = 11526, Desc = StringTable.dt(14251) };

			fPalette_A[115] =
				new MapInfoConverter.PaletteInfo() { Code = 11527, Desc = StringTable.dt(14290) };

			fPalette_A[116] =
				new MapInfoConverter.PaletteInfo() { Code = 11528, Desc = StringTable.dt(14317) };

			fPalette_A[117] =
				new MapInfoConverter.PaletteInfo() { Code = 11529, Desc = StringTable.dt(14328) };

			fPalette_A[118] =
				new MapInfoConverter.PaletteInfo() { Code = 11530, Desc = StringTable.dt(14343) };

			fPalette_A[119] =
				new MapInfoConverter.PaletteInfo() { Code = 11531, Desc = StringTable.dt(14386) };

			fPalette_A[120] =
				new MapInfoConverter.PaletteInfo() { Code = 11776, Desc = StringTable.dt(14425) };

			fPalette_A[121] =
				new MapInfoConverter.PaletteInfo() { Code = 11777, Desc = StringTable.dt(14456) };

			fPalette_A[122] =
				new MapInfoConverter.PaletteInfo() { Code = 11778, Desc = StringTable.dt(14475) };

			fPalette_A[123] =
				new MapInfoConverter.PaletteInfo() { Code = 11779, Desc = StringTable.dt(14526) };

			fPalette_A[124] =
				new MapInfoConverter.PaletteInfo() { Code = 11780, Desc = StringTable.dt(14555) };

			fPalette_A[125] =
				new MapInfoConverter.PaletteInfo() { Code = 11781, Desc = StringTable.dt(14584) };

			fPalette_A[126] =
				new MapInfoConverter.PaletteInfo() { Code = 11782, Desc = StringTable.dt(14597) };

			fPalette_A[127] =
				new MapInfoConverter.PaletteInfo() { Code = 11783, Desc = StringTable.dt(14652) };

			fPalette_A[128] =
				new MapInfoConverter.PaletteInfo() { Code = 11784, Desc = StringTable.dt(14665) };

			fPalette_A[129] =
				new MapInfoConverter.PaletteInfo() { Code = 11785, Desc = StringTable.dt(14710) };

			fPalette_A[130] =
				new MapInfoConverter.PaletteInfo() { Code = 11786, Desc = StringTable.dt(14723) };

			fPalette_A[131] =
				new MapInfoConverter.PaletteInfo() { Code = 11787, Desc = StringTable.dt(14776) };

			fPalette_A[132] =
				new MapInfoConverter.PaletteInfo() { Code = 12032, Desc = StringTable.dt(14803) };

			fPalette_A[133] =
				new MapInfoConverter.PaletteInfo() { Code = 12033, Desc = StringTable.dt(14816) };

			fPalette_A[134] =
				new MapInfoConverter.PaletteInfo() { Code = 12034, Desc = StringTable.dt(14823) };

			fPalette_A[135] =
				new MapInfoConverter.PaletteInfo() { Code = 12035, Desc = StringTable.dt(14860) };

			fPalette_A[136] =
				new MapInfoConverter.PaletteInfo() { Code = 12036, Desc = StringTable.dt(14881) };

			fPalette_A[137] =
				new MapInfoConverter.PaletteInfo() { Code = 12037, Desc = StringTable.dt(14902) };

			fPalette_A[138] =
				new MapInfoConverter.PaletteInfo() { Code = 12038, Desc = StringTable.dt(14939) };

			fPalette_A[139] =
				new MapInfoConverter.PaletteInfo() { Code = 12039, Desc = StringTable.dt(14948) };

			fPalette_A[140] =
				new MapInfoConverter.PaletteInfo() { Code = 12040, Desc = StringTable.dt(14971) };

			fPalette_A[141] =
				new MapInfoConverter.PaletteInfo() { Code = 12041, Desc = StringTable.dt(15048) };

			fPalette_A[142] =
				new MapInfoConverter.PaletteInfo() { Code = 12042, Desc = StringTable.dt(15101) };

			// 12043 passes 4616, primary code 5's argument, which 19712 below also uses.
			fPalette_A[143] =
				new MapInfoConverter.PaletteInfo() { Code = 12043, Desc = StringTable.dt(4616) };

			fPalette_A[144] =
				new MapInfoConverter.PaletteInfo() { Code = 12044, Desc = StringTable.dt(15156) };

			fPalette_A[145] =
				new MapInfoConverter.PaletteInfo() { Code = 12045, Desc = StringTable.dt(15229) };

			fPalette_A[146] =
				new MapInfoConverter.PaletteInfo() { Code = 12046, Desc = StringTable.dt(15246) };

			fPalette_A[147] =
				new MapInfoConverter.PaletteInfo() { Code = 12047, Desc = StringTable.dt(15265) };

			fPalette_A[148] =
				new MapInfoConverter.PaletteInfo() { Code = 12048, Desc = StringTable.dt(15302) };

			fPalette_A[149] =
				new MapInfoConverter.PaletteInfo() { Code = 12049, Desc = StringTable.dt(15371) };

			fPalette_A[150] =
				new MapInfoConverter.PaletteInfo() { Code = 12050, Desc = StringTable.dt(15398) };

			fPalette_A[151] =
				new MapInfoConverter.PaletteInfo() { Code = 12051, Desc = StringTable.dt(15421) };

			fPalette_A[152] =
				new MapInfoConverter.PaletteInfo() { Code = 12052, Desc = StringTable.dt(15446) };

			fPalette_A[153] =
				new MapInfoConverter.PaletteInfo() { Code = 12053, Desc = StringTable.dt(15457) };

			fPalette_A[154] =
				new MapInfoConverter.PaletteInfo() { Code = 12054, Desc = StringTable.dt(15496) };

			fPalette_A[155] =
				new MapInfoConverter.PaletteInfo() { Code = 12055, Desc = StringTable.dt(15533) };

			fPalette_A[156] =
				new MapInfoConverter.PaletteInfo() { Code = 12288, Desc = StringTable.dt(15602) };

			fPalette_A[157] =
				new MapInfoConverter.PaletteInfo() { Code = 12289, Desc = StringTable.dt(15677) };

			fPalette_A[158] =
				new MapInfoConverter.PaletteInfo() { Code = 12290, Desc = StringTable.dt(4796) };

			fPalette_A[159] =
				new MapInfoConverter.PaletteInfo() { Code = 12291, Desc = StringTable.dt(15712) };

			fPalette_A[160] =
				new MapInfoConverter.PaletteInfo() { Code = 12292, Desc = StringTable.dt(15723) };

			fPalette_A[161] =
				new MapInfoConverter.PaletteInfo() { Code = 12293, Desc = StringTable.dt(15730) };

			fPalette_A[162] =
				new MapInfoConverter.PaletteInfo() { Code = 12294, Desc = StringTable.dt(15807) };

			fPalette_A[163] =
				new MapInfoConverter.PaletteInfo() { Code = 12295, Desc = StringTable.dt(15842) };

			fPalette_A[164] =
				new MapInfoConverter.PaletteInfo() { Code = 12296, Desc = StringTable.dt(15895) };

			// After 12296 the codes skip to 16384, which is 64 × 256. From there every multiple of
			// 256 up to 88 × 256 = 22528 appears once. The only other code in that stretch is
			// 20543, which is 20480 + 63. 16384 reuses argument 14230 from 11525.
			fPalette_A[165] =
				new MapInfoConverter.PaletteInfo() { Code = 16384, Desc = StringTable.dt(14230) };

			fPalette_A[166] =
				new MapInfoConverter.PaletteInfo() { Code = 16640, Desc = StringTable.dt(15924) };

			fPalette_A[167] =
				new MapInfoConverter.PaletteInfo() { Code = 16896, Desc = StringTable.dt(15959) };

			fPalette_A[168] =
				new MapInfoConverter.PaletteInfo() { Code = 17152, Desc = StringTable.dt(15996) };

			fPalette_A[169] =
				new MapInfoConverter.PaletteInfo() { Code = 17408, Desc = StringTable.dt(14816) };

			fPalette_A[170] =
				new MapInfoConverter.PaletteInfo() { Code = 17664, Desc = StringTable.dt(16029) };

			fPalette_A[171] =
				new MapInfoConverter.PaletteInfo() { Code = 17920, Desc = StringTable.dt(16046) };

			fPalette_A[172] =
				new MapInfoConverter.PaletteInfo() { Code = 18176, Desc = StringTable.dt(16053) };

			fPalette_A[173] =
				new MapInfoConverter.PaletteInfo() { Code = 18432, Desc = StringTable.dt(13751) };

			fPalette_A[174] =
				new MapInfoConverter.PaletteInfo() { Code = 18688, Desc = StringTable.dt(16084) };

			fPalette_A[175] =
				new MapInfoConverter.PaletteInfo() { Code = 18944, Desc = StringTable.dt(16093) };

			fPalette_A[176] =
				new MapInfoConverter.PaletteInfo() { Code = 19200, Desc = StringTable.dt(16128) };

			fPalette_A[177] =
				new MapInfoConverter.PaletteInfo() { Code = 19456, Desc = StringTable.dt(16145) };

			fPalette_A[178] =
				new MapInfoConverter.PaletteInfo() { Code = 19712, Desc = StringTable.dt(4616) };

			fPalette_A[179] =
				new MapInfoConverter.PaletteInfo() { Code = 19968, Desc = StringTable.dt(16166) };

			fPalette_A[180] =
				new MapInfoConverter.PaletteInfo() { Code = 20224, Desc = StringTable.dt(16179) };

			fPalette_A[181] =
				new MapInfoConverter.PaletteInfo() { Code = 20480, Desc = StringTable.dt(16186) };

			// 20480 and 20543 share argument 16186.
			fPalette_A[182] =
				new MapInfoConverter.PaletteInfo() { Code = 20543, Desc = StringTable.dt(16186) };

			fPalette_A[183] =
				new MapInfoConverter.PaletteInfo() { Code = 20736, Desc = StringTable.dt(16213) };

			fPalette_A[184] =
				new MapInfoConverter.PaletteInfo() { Code = 20992, Desc = StringTable.dt(16228) };

			fPalette_A[185] =
				new MapInfoConverter.PaletteInfo() { Code = 21248, Desc = StringTable.dt(16253) };

			fPalette_A[186] =
				new MapInfoConverter.PaletteInfo() { Code = 21504, Desc = StringTable.dt(16276) };

			fPalette_A[187] =
				new MapInfoConverter.PaletteInfo() { Code = 21760, Desc = StringTable.dt(16311) };

			fPalette_A[188] =
				new MapInfoConverter.PaletteInfo() { Code = 22016, Desc = StringTable.dt(16340) };

			fPalette_A[189] =
				new MapInfoConverter.PaletteInfo() { Code = 22272, Desc = StringTable.dt(16369) };

			fPalette_A[190] =
				new MapInfoConverter.PaletteInfo() { Code = 22528, Desc = StringTable.dt(16394) };

			// 22784 to 22789 is a run of six. Its first and last codes both pass 4652, which
			// primary code 7 also uses.
			fPalette_A[191] =
				new MapInfoConverter.PaletteInfo() { Code = 22784, Desc = StringTable.dt(4652) };

			fPalette_A[192] =
				new MapInfoConverter.PaletteInfo() { Code = 22785, Desc = StringTable.dt(16433) };

			fPalette_A[193] =
				new MapInfoConverter.PaletteInfo() { Code = 22786, Desc = StringTable.dt(16466) };

			fPalette_A[194] =
				new MapInfoConverter.PaletteInfo() { Code = 22787, Desc = StringTable.dt(16499) };

			fPalette_A[195] =
				new MapInfoConverter.PaletteInfo() { Code = 22788, Desc = StringTable.dt(16528) };

			fPalette_A[196] =
				new MapInfoConverter.PaletteInfo() { Code = 22789, Desc = StringTable.dt(4652) };

			// 23040 to 24064 are single multiples of 256, from 90 × 256 to 94 × 256. 95 × 256,
			// which is 24320, is skipped before 24576.
			fPalette_A[197] =
				new MapInfoConverter.PaletteInfo() { Code = 23040, Desc = StringTable.dt(16569) };

			fPalette_A[198] =
				new MapInfoConverter.PaletteInfo() { Code = 23296, Desc = StringTable.dt(16606) };

			fPalette_A[199] =
				new MapInfoConverter.PaletteInfo() { Code = 23552, Desc = StringTable.dt(16621) };

			fPalette_A[200] =
				new MapInfoConverter.PaletteInfo() { Code = 23808, Desc = StringTable.dt(16658) };

			fPalette_A[201] =
				new MapInfoConverter.PaletteInfo() { Code = 24064, Desc = StringTable.dt(16719) };

			fPalette_A[202] =
				new MapInfoConverter.PaletteInfo() { Code = 24576, Desc = StringTable.dt(16788) };

			fPalette_A[203] =
				new MapInfoConverter.PaletteInfo() { Code = 24832, Desc = StringTable.dt(16821) };

			fPalette_A[204] =
				new MapInfoConverter.PaletteInfo() { Code = 25088, Desc = StringTable.dt(16828) };

			fPalette_A[205] =
				new MapInfoConverter.PaletteInfo() { Code = 25344, Desc = StringTable.dt(16859) };

			// 25600 to 25622, 25856 to 25875 and 26112 to 26136 are back-to-back runs at 100, 101
			// and 102 × 256, holding 23, 20 and 25 codes. Several of them reuse arguments from the
			// other tables; for example 25874 passes 8538, like secondary code 24.
			fPalette_A[206] =
				new MapInfoConverter.PaletteInfo() { Code = 25600, Desc = StringTable.dt(16888) };

			fPalette_A[207] =
				new MapInfoConverter.PaletteInfo() { Code = 25601, Desc = StringTable.dt(16937) };

			fPalette_A[208] =
				new MapInfoConverter.PaletteInfo() { Code = 25602, Desc = StringTable.dt(16946) };

			fPalette_A[209] =
				new MapInfoConverter.PaletteInfo() { Code = 25603, Desc = StringTable.dt(5143) };

			fPalette_A[210] =
				new MapInfoConverter.PaletteInfo() { Code = 25604, Desc = StringTable.dt(14064) };

			fPalette_A[211] =
				new MapInfoConverter.PaletteInfo() { Code = 25605, Desc = StringTable.dt(16959) };

			fPalette_A[212] =
				new MapInfoConverter.PaletteInfo() { Code = 25606, Desc = StringTable.dt(16998) };

			fPalette_A[213] =
				new MapInfoConverter.PaletteInfo() { Code = 25607, Desc = StringTable.dt(17061) };

			fPalette_A[214] =
				new MapInfoConverter.PaletteInfo() { Code = 25608, Desc = StringTable.dt(4796) };

			fPalette_A[215] =
				new MapInfoConverter.PaletteInfo() { Code = 25609, Desc = StringTable.dt(17076) };

			fPalette_A[216] =
				new MapInfoConverter.PaletteInfo() { Code = 25610, Desc = StringTable.dt(17115) };

			fPalette_A[217] =
				new MapInfoConverter.PaletteInfo() { Code = 25611, Desc = StringTable.dt(17134) };

			fPalette_A[218] =
				new MapInfoConverter.PaletteInfo() { Code = 25612, Desc = StringTable.dt(17163) };

			fPalette_A[219] =
				new MapInfoConverter.PaletteInfo() { Code = 25613, Desc = StringTable.dt(17190) };

			fPalette_A[220] =
				new MapInfoConverter.PaletteInfo() { Code = 25614, Desc = StringTable.dt(16084) };

			fPalette_A[221] =
				new MapInfoConverter.PaletteInfo() { Code = 25615, Desc = StringTable.dt(17229) };

			fPalette_A[222] =
				new MapInfoConverter.PaletteInfo() { Code = 25616, Desc = StringTable.dt(13952) };

			fPalette_A[223] =
				new MapInfoConverter.PaletteInfo() { Code = 25617, Desc = StringTable.dt(17240) };

			fPalette_A[224] =
				new MapInfoConverter.PaletteInfo() { Code = 25618, Desc = StringTable.dt(17265) };

			fPalette_A[225] =
				new MapInfoConverter.PaletteInfo() { Code = 25619, Desc = StringTable.dt(17290) };

			fPalette_A[226] =
				new MapInfoConverter.PaletteInfo() { Code = 25620, Desc = StringTable.dt(17339) };

			fPalette_A[227] =
				new MapInfoConverter.PaletteInfo() { Code = 25621, Desc = StringTable.dt(17400) };

			fPalette_A[228] =
				new MapInfoConverter.PaletteInfo() { Code = 25622, Desc = StringTable.dt(17435) };

			fPalette_A[229] =
				new MapInfoConverter.PaletteInfo() { Code = 25856, Desc = StringTable.dt(17456) };

			fPalette_A[230] =
				new MapInfoConverter.PaletteInfo() { Code = 25857, Desc = StringTable.dt(17493) };

			fPalette_A[231] =
				new MapInfoConverter.PaletteInfo() { Code = 25858, Desc = StringTable.dt(17538) };

			fPalette_A[232] =
				new MapInfoConverter.PaletteInfo() { Code = 25859, Desc = StringTable.dt(17569) };

			fPalette_A[233] =
				new MapInfoConverter.PaletteInfo() { Code = 25860, Desc = StringTable.dt(17580) };

			fPalette_A[234] =
				new MapInfoConverter.PaletteInfo() { Code = 25861, Desc = StringTable.dt(17607) };

			fPalette_A[235] =
				new MapInfoConverter.PaletteInfo() { Code = 25862, Desc = StringTable.dt(17646) };

			fPalette_A[236] =
				new MapInfoConverter.PaletteInfo() { Code = 25863, Desc = StringTable.dt(17659) };

			fPalette_A[237] =
				new MapInfoConverter.PaletteInfo() { Code = 25864, Desc = StringTable.dt(17670) };

			fPalette_A[238] =
				new MapInfoConverter.PaletteInfo() { Code = 25865, Desc = StringTable.dt(17685) };

			fPalette_A[239] =
				new MapInfoConverter.PaletteInfo() { Code = 25866, Desc = StringTable.dt(6150) };

			fPalette_A[240] =
				new MapInfoConverter.PaletteInfo() { Code = 25867, Desc = StringTable.dt(17698) };

			fPalette_A[241] =
				new MapInfoConverter.PaletteInfo() { Code = 25868, Desc = StringTable.dt(17711) };

			fPalette_A[242] =
				new MapInfoConverter.PaletteInfo() { Code = 25869, Desc = StringTable.dt(17724) };

			fPalette_A[243] =
				new MapInfoConverter.PaletteInfo() { Code = 25870, Desc = StringTable.dt(17735) };

			fPalette_A[244] =
				new MapInfoConverter.PaletteInfo() { Code = 25871, Desc = StringTable.dt(17748) };

			fPalette_A[245] =
				new MapInfoConverter.PaletteInfo() { Code = 25872, Desc = StringTable.dt(5235) };

			fPalette_A[246] =
				new MapInfoConverter.PaletteInfo() { Code = 25873, Desc = StringTable.dt(17775) };

			fPalette_A[247] =
				new MapInfoConverter.PaletteInfo() { Code = 25874, Desc = StringTable.dt(8538) };

			fPalette_A[248] =
				new MapInfoConverter.PaletteInfo() { Code = 25875, Desc = StringTable.dt(6238) };

			fPalette_A[249] =
				new MapInfoConverter.PaletteInfo() { Code = 26112, Desc = StringTable.dt(17788) };

			fPalette_A[250] =
				new MapInfoConverter.PaletteInfo() { Code = 26113, Desc = StringTable.dt(17839) };

			fPalette_A[251] =
				new MapInfoConverter.PaletteInfo() { Code = 26114, Desc = StringTable.dt(17848) };

			fPalette_A[252] =
				new MapInfoConverter.PaletteInfo() { Code = 26115, Desc = StringTable.dt(17877) };

			fPalette_A[253] =
				new MapInfoConverter.PaletteInfo() { Code = 26116, Desc = StringTable.dt(17896) };

			fPalette_A[254] =
				new MapInfoConverter.PaletteInfo() { Code = 26117, Desc = StringTable.dt(17907) };

			fPalette_A[255] =
				new MapInfoConverter.PaletteInfo() { Code = 26118, Desc = StringTable.dt(17934) };

			fPalette_A[256] =
				new MapInfoConverter.PaletteInfo() { Code = 26119, Desc = StringTable.dt(17941) };

			fPalette_A[257] =
				new MapInfoConverter.PaletteInfo() { Code = 26120, Desc = StringTable.dt(17950) };

			fPalette_A[258] =
				new MapInfoConverter.PaletteInfo() { Code = 26121, Desc = StringTable.dt(17963) };

			// 26122 and 26136 both pass 6231, the argument of primary code 80.
			fPalette_A[259] =
				new MapInfoConverter.PaletteInfo() { Code = 26122, Desc = StringTable.dt(6231) };

			fPalette_A[260] =
				new MapInfoConverter.PaletteInfo() { Code = 26123, Desc = StringTable.dt(17974) };

			fPalette_A[261] =
				new MapInfoConverter.PaletteInfo() { Code = 26124, Desc = StringTable.dt(18007) };

			fPalette_A[262] =
				new MapInfoConverter.PaletteInfo() { Code = 26125, Desc = StringTable.dt(18032) };

			fPalette_A[263] =
				new MapInfoConverter.PaletteInfo() { Code = 26126, Desc = StringTable.dt(18049) };

			fPalette_A[264] =
				new MapInfoConverter.PaletteInfo() { Code = 26127, Desc = StringTable.dt(18058) };

			fPalette_A[265] =
				new MapInfoConverter.PaletteInfo() { Code = 26128, Desc = StringTable.dt(18087) };

			fPalette_A[266] =
				new MapInfoConverter.PaletteInfo() { Code = 26129, Desc = StringTable.dt(18102) };

			fPalette_A[267] =
				new MapInfoConverter.PaletteInfo() { Code = 26130, Desc = StringTable.dt(18113) };

			fPalette_A[268] =
				new MapInfoConverter.PaletteInfo() { Code = 26131, Desc = StringTable.dt(18134) };

			fPalette_A[269] =
				new MapInfoConverter.PaletteInfo() { Code = 26132, Desc = StringTable.dt(18147) };

			fPalette_A[270] =
				new MapInfoConverter.PaletteInfo() { Code = 26133, Desc = StringTable.dt(18158) };

			fPalette_A[271] =
				new MapInfoConverter.PaletteInfo() { Code = 26134, Desc = StringTable.dt(18169) };

			fPalette_A[272] =
				new MapInfoConverter.PaletteInfo() { Code = 26135, Desc = StringTable.dt(18214) };

			fPalette_A[273] =
				new MapInfoConverter.PaletteInfo() { Code = 26136, Desc = StringTable.dt(6231) };

			// The codes jump from 26136 to 61441. From here each group starts one above a multiple
			// of 256, with 61441 = 240 × 256 + 1, rather than at the multiple itself. No code from
			// here to the end is a multiple of 256.
			fPalette_A[274] =
				new MapInfoConverter.PaletteInfo() { Code = 61441, Desc = StringTable.dt(18227) };

			fPalette_A[275] =
				new MapInfoConverter.PaletteInfo() { Code = 61442, Desc = StringTable.dt(18264) };

			fPalette_A[276] =
				new MapInfoConverter.PaletteInfo() { Code = 61443, Desc = StringTable.dt(18301) };

			fPalette_A[277] =
				new MapInfoConverter.PaletteInfo() { Code = 61444, Desc = StringTable.dt(18336) };

			fPalette_A[278] =
				new MapInfoConverter.PaletteInfo() { Code = 61445, Desc = StringTable.dt(18379) };

			fPalette_A[279] =
				new MapInfoConverter.PaletteInfo() { Code = 61446, Desc = StringTable.dt(18406) };

			fPalette_A[280] =
				new MapInfoConverter.PaletteInfo() { Code = 61447, Desc = StringTable.dt(18481) };

			fPalette_A[281] =
				new MapInfoConverter.PaletteInfo() { Code = 61448, Desc = StringTable.dt(18526) };

			fPalette_A[282] =
				new MapInfoConverter.PaletteInfo() { Code = 61449, Desc = StringTable.dt(18583) };

			fPalette_A[283] =
				new MapInfoConverter.PaletteInfo() { Code = 61450, Desc = StringTable.dt(18624) };

			// 61451 passes 4706, primary code 9's argument. 61964 below passes 8416, the same as
			// secondary code 12.
			fPalette_A[284] =
				new MapInfoConverter.PaletteInfo() { Code = 61451, Desc = StringTable.dt(4706) };

			fPalette_A[285] =
				new MapInfoConverter.PaletteInfo() { Code = 61452, Desc = StringTable.dt(18633) };

			fPalette_A[286] =
				new MapInfoConverter.PaletteInfo() { Code = 61697, Desc = StringTable.dt(18660) };

			fPalette_A[287] =
				new MapInfoConverter.PaletteInfo() { Code = 61698, Desc = StringTable.dt(18695) };

			fPalette_A[288] =
				new MapInfoConverter.PaletteInfo() { Code = 61699, Desc = StringTable.dt(18730) };

			fPalette_A[289] =
				new MapInfoConverter.PaletteInfo() { Code = 61700, Desc = StringTable.dt(18769) };

			fPalette_A[290] =
				new MapInfoConverter.PaletteInfo() { Code = 61701, Desc = StringTable.dt(18782) };

			fPalette_A[291] =
				new MapInfoConverter.PaletteInfo() { Code = 61702, Desc = StringTable.dt(18799) };

			fPalette_A[292] =
				new MapInfoConverter.PaletteInfo() { Code = 61953, Desc = StringTable.dt(18812) };

			fPalette_A[293] =
				new MapInfoConverter.PaletteInfo() { Code = 61954, Desc = StringTable.dt(18829) };

			fPalette_A[294] =
				new MapInfoConverter.PaletteInfo() { Code = 61955, Desc = StringTable.dt(18846) };

			fPalette_A[295] =
				new MapInfoConverter.PaletteInfo() { Code = 61956, Desc = StringTable.dt(18897) };

			fPalette_A[296] =
				new MapInfoConverter.PaletteInfo() { Code = 61957, Desc = StringTable.dt(18928) };

			fPalette_A[297] =
				new MapInfoConverter.PaletteInfo() { Code = 61958, Desc = StringTable.dt(18939) };

			fPalette_A[298] =
				new MapInfoConverter.PaletteInfo() { Code = 61959, Desc = StringTable.dt(18976) };

			fPalette_A[299] =
				new MapInfoConverter.PaletteInfo() { Code = 61960, Desc = StringTable.dt(19031) };

			fPalette_A[300] =
				new MapInfoConverter.PaletteInfo() { Code = 61961, Desc = StringTable.dt(19040) };

			fPalette_A[301] =
				new MapInfoConverter.PaletteInfo() { Code = 61962, Desc = StringTable.dt(19061) };

			fPalette_A[302] =
				new MapInfoConverter.PaletteInfo() { Code = 61963, Desc = StringTable.dt(19084) };

			fPalette_A[303] =
				new MapInfoConverter.PaletteInfo() { Code = 61964, Desc = StringTable.dt(8416) };

			fPalette_A[304] =
				new MapInfoConverter.PaletteInfo() { Code = 62209, Desc = StringTable.dt(19135) };

			fPalette_A[305] =
				new MapInfoConverter.PaletteInfo() { Code = 62210, Desc = StringTable.dt(19152) };

			fPalette_A[306] =
				new MapInfoConverter.PaletteInfo() { Code = 62211, Desc = StringTable.dt(19165) };

			fPalette_A[307] =
				new MapInfoConverter.PaletteInfo() { Code = 62212, Desc = StringTable.dt(19202) };

			fPalette_A[308] =
				new MapInfoConverter.PaletteInfo() { Code = 62213, Desc = StringTable.dt(19223) };

			fPalette_A[309] =
				new MapInfoConverter.PaletteInfo() { Code = 62214, Desc = StringTable.dt(19260) };

			fPalette_A[310] =
				new MapInfoConverter.PaletteInfo() { Code = 62215, Desc = StringTable.dt(19289) };

			fPalette_A[311] =
				new MapInfoConverter.PaletteInfo() { Code = 62216, Desc = StringTable.dt(19298) };

			fPalette_A[312] =
				new MapInfoConverter.PaletteInfo() { Code = 62217, Desc = StringTable.dt(19305) };

			fPalette_A[313] =
				new MapInfoConverter.PaletteInfo() { Code = 62218, Desc = StringTable.dt(19318) };

			fPalette_A[314] =
				new MapInfoConverter.PaletteInfo() { Code = 62219, Desc = StringTable.dt(19329) };

			fPalette_A[315] =
				new MapInfoConverter.PaletteInfo() { Code = 62220, Desc = StringTable.dt(19360) };

			fPalette_A[316] =
				new MapInfoConverter.PaletteInfo() { Code = 62221, Desc = StringTable.dt(19391) };

			fPalette_A[317] =
				new MapInfoConverter.PaletteInfo() { Code = 62465, Desc = StringTable.dt(19418) };

			fPalette_A[318] =
				new MapInfoConverter.PaletteInfo() { Code = 62466, Desc = StringTable.dt(19447) };

			fPalette_A[319] =
				new MapInfoConverter.PaletteInfo() { Code = 62467, Desc = StringTable.dt(19470) };

			fPalette_A[320] =
				new MapInfoConverter.PaletteInfo() { Code = 62468, Desc = StringTable.dt(19497) };

			fPalette_A[321] =
				new MapInfoConverter.PaletteInfo() { Code = 62469, Desc = StringTable.dt(19544) };

			fPalette_A[322] =
				new MapInfoConverter.PaletteInfo() { Code = 62470, Desc = StringTable.dt(19573) };

			fPalette_A[323] =
				new MapInfoConverter.PaletteInfo() { Code = 62721, Desc = StringTable.dt(19602) };

			fPalette_A[324] =
				new MapInfoConverter.PaletteInfo() { Code = 62722, Desc = StringTable.dt(19645) };

			fPalette_A[325] =
				new MapInfoConverter.PaletteInfo() { Code = 62723, Desc = StringTable.dt(19672) };

			fPalette_A[326] =
				new MapInfoConverter.PaletteInfo() { Code = 62724, Desc = StringTable.dt(19721) };

			fPalette_A[327] =
				new MapInfoConverter.PaletteInfo() { Code = 62725, Desc = StringTable.dt(19770) };

			// 62977 to 62998, 22 codes, is the longest run from 61441 onward. The other runs there
			// hold 12, 6, 12, 13, 6, 5, 12, 2 and 1 codes.
			fPalette_A[328] =
				new MapInfoConverter.PaletteInfo() { Code = 62977, Desc = StringTable.dt(19829) };

			fPalette_A[329] =
				new MapInfoConverter.PaletteInfo() { Code = 62978, Desc = StringTable.dt(19846) };

			fPalette_A[330] =
				new MapInfoConverter.PaletteInfo() { Code = 62979, Desc = StringTable.dt(19875) };

			fPalette_A[331] =
				new MapInfoConverter.PaletteInfo() { Code = 62980, Desc = StringTable.dt(19898) };

			fPalette_A[332] =
				new MapInfoConverter.PaletteInfo() { Code = 62981, Desc = StringTable.dt(19939) };

			fPalette_A[333] =
				new MapInfoConverter.PaletteInfo() { Code = 62982, Desc = StringTable.dt(19960) };

			fPalette_A[334] =
				new MapInfoConverter.PaletteInfo() { Code = 62983, Desc = StringTable.dt(19973) };

			fPalette_A[335] =
				new MapInfoConverter.PaletteInfo() { Code = 62984, Desc = StringTable.dt(20018) };

			fPalette_A[336] =
				new MapInfoConverter.PaletteInfo() { Code = 62985, Desc = StringTable.dt(20055) };

			fPalette_A[337] =
				new MapInfoConverter.PaletteInfo() { Code = 62986, Desc = StringTable.dt(20082) };

			fPalette_A[338] =
				new MapInfoConverter.PaletteInfo() { Code = 62987, Desc = StringTable.dt(20107) };

			fPalette_A[339] =
				new MapInfoConverter.PaletteInfo() { Code = 62988, Desc = StringTable.dt(20134) };

			fPalette_A[340] =
				new MapInfoConverter.PaletteInfo() { Code = 62989, Desc = StringTable.dt(20173) };

			fPalette_A[341] =
				new MapInfoConverter.PaletteInfo() { Code = 62990, Desc = StringTable.dt(20190) };

			fPalette_A[342] =
				new MapInfoConverter.PaletteInfo() { Code = 62991, Desc = StringTable.dt(20227) };

			fPalette_A[343] =
				new MapInfoConverter.PaletteInfo() { Code = 62992, Desc = StringTable.dt(20272) };

			fPalette_A[344] =
				new MapInfoConverter.PaletteInfo() { Code = 62993, Desc = StringTable.dt(20307) };

			fPalette_A[345] =
				new MapInfoConverter.PaletteInfo() { Code = 62994, Desc = StringTable.dt(20324) };

			fPalette_A[346] =
				new MapInfoConverter.PaletteInfo() { Code = 62995, Desc = StringTable.dt(20345) };

			fPalette_A[347] =
				new MapInfoConverter.PaletteInfo() { Code = 62996, Desc = StringTable.dt(20370) };

			fPalette_A[348] =
				new MapInfoConverter.PaletteInfo() { Code = 62997, Desc = StringTable.dt(20411) };

			fPalette_A[349] =
				new MapInfoConverter.PaletteInfo() { Code = 62998, Desc = StringTable.dt(20472) };

			fPalette_A[350] =
				new MapInfoConverter.PaletteInfo() { Code = 63233, Desc = StringTable.dt(20499) };

			fPalette_A[351] =
				new MapInfoConverter.PaletteInfo() { Code = 63234, Desc = StringTable.dt(20510) };

			fPalette_A[352] =
				new MapInfoConverter.PaletteInfo() { Code = 63235, Desc = StringTable.dt(20541) };

			fPalette_A[353] =
				new MapInfoConverter.PaletteInfo() { Code = 63236, Desc = StringTable.dt(20582) };

			fPalette_A[354] =
				new MapInfoConverter.PaletteInfo() { Code = 63237, Desc = StringTable.dt(20625) };

			fPalette_A[355] =
				new MapInfoConverter.PaletteInfo() { Code = 63238, Desc = StringTable.dt(20672) };

			fPalette_A[356] =
				new MapInfoConverter.PaletteInfo() { Code = 63239, Desc = StringTable.dt(20723) };

			fPalette_A[357] =
				new MapInfoConverter.PaletteInfo() { Code = 63240, Desc = StringTable.dt(20790) };

			fPalette_A[358] =
				new MapInfoConverter.PaletteInfo() { Code = 63241, Desc = StringTable.dt(20825) };

			fPalette_A[359] =
				new MapInfoConverter.PaletteInfo() { Code = 63242, Desc = StringTable.dt(20858) };

			fPalette_A[360] =
				new MapInfoConverter.PaletteInfo() { Code = 63243, Desc = StringTable.dt(20893) };

			fPalette_A[361] =
				new MapInfoConverter.PaletteInfo() { Code = 63244, Desc = StringTable.dt(20928) };

			// The runs shrink toward the end: 63489 and 63490, then 63745 alone.
			fPalette_A[362] =
				new MapInfoConverter.PaletteInfo() { Code = 63489, Desc = StringTable.dt(20949) };

			fPalette_A[363] =
				new MapInfoConverter.PaletteInfo() { Code = 63490, Desc = StringTable.dt(20974) };

			fPalette_A[364] =
				new MapInfoConverter.PaletteInfo() { Code = 63745, Desc = StringTable.dt(21015) };

			// 65534 and 65535 close the table as its two largest codes. 65535 passes 9593, which
			// secondary code 69631 also uses.
			fPalette_A[365] =
				new MapInfoConverter.PaletteInfo() { Code = 65534, Desc = StringTable.dt(21024) };

			fPalette_A[366] =
				new MapInfoConverter.PaletteInfo() { Code = 65535, Desc = StringTable.dt(9593) };

			// Published only after all 367 slots are set.
			ExtendedPalette = fPalette_A;
			// Taken from the stored array, 367, so it follows the allocation size.
			ExtendedPaletteCount = ExtendedPalette.Length;

			#endregion
		}

		/// <summary>
		/// Splits one mid row into its NumCol values at delimiter, outside double quotes. A value
		/// loses its surrounding quotes, and a doubled quote inside it stands for one quote. A value
		/// with nothing between two delimiters is null. A row of more or fewer than NumCol values
		/// gives null.
		/// </summary>
		internal static string[] GetMassColumnData(string row, int NumCol, char delimiter)
		{
			// Collects finished values in row order. Its count is compared with NumCol only after
			// the whole row has been read, so a mismatch anywhere in the row gives the same
			// result.
			List<string> mass = new List<string>();
			// Builds the current value. It is reused for each value by setting Length to zero
			// rather than allocating a new builder.
			StringBuilder value = new StringBuilder();
			// Stays true until any non-delimiter character, a quote included, is seen for the
			// current value. It decides between null and a string, so an opened and closed pair of
			// quotes with nothing between them gives an empty string, not null.
			bool empty = true;
			// Tracks whether the scan is between an opening and a closing quote. It is not reset
			// at a delimiter, because only an unquoted delimiter ends a value, and that can only
			// happen while quoted is false.
			bool quoted = false;

			// row must not be null, because row.Length would throw NullReferenceException. An
			// empty row skips the loop and ends as a single null value.
			for (int i = 0; i < row.Length; i++)
			{
				// Tested before the plain quote case so that, inside quotes, two quotes in a row
				// become one literal quote instead of closing and reopening. The bounds test stops
				// a quote in the last position from reading past the row. Such a quote falls
				// through to the toggle below and closes the value.
				if (row[i] == '"' && quoted && i + 1 < row.Length && row[i + 1] == '"')
				{
					value.Append('"');
					// Moves past the first quote of the pair; the loop's own i++ then steps over
					// the second. For the quoted text x, two quotes, y, the value becomes x, one
					// quote, y.
					i++;
				}
				else if (row[i] == '"')
				{
					// A quote outside the doubled case only flips the mode and adds nothing, so
					// quotes may stand anywhere in a value. For ab"c,d" the quotes are dropped and
					// the comma between them is kept, giving the single value abc,d.
					quoted = !quoted;
				}
				else if (row[i] == delimiter && !quoted)
				{
					// An unquoted delimiter ends the value. Two delimiters in a row, or one at the
					// start or end of the row, give null there. Whitespace is kept as written, so
					// a value of one space is a one-character string, not null.
					mass.Add(empty ? null : value.ToString());
					// Clears the builder so the next value starts fresh.
					value.Length = 0;
					empty = true;
					// Skips the empty = false below, which would otherwise mark the next value as
					// non-empty before it has any character.
					continue;
				}
				else
				{
					// Every other character, including a delimiter while quoted, goes into the
					// value unchanged.
					value.Append(row[i]);
				}
				// Reached after a doubled quote, a mode flip or an appended character. Only the
				// delimiter branch bypasses it.
				empty = false;
			}
			// The last value has no delimiter after it, so it is added here. A row with k unquoted
			// delimiters therefore always gives k + 1 values. If the row ends inside an open
			// quote, every delimiter after that quote was kept as text, which lowers the count.
			mass.Add(empty ? null : value.ToString());

			// mass always holds at least one value, so a NumCol of zero or less always gives null.
			// Example: the row a,"b,c",,"x""y" with delimiter ',' and NumCol 4 gives a, then b,c,
			// then null, then x"y. With NumCol 3 the same row gives null.
			return mass.Count == NumCol ? mass.ToArray() : null;
		}
	}
}
