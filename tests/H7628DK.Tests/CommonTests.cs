using System.IO;
using System.Text;
using Xunit;

namespace H7628DK.Tests
{
	public class CommonTests
	{
		static cls共通.mCls日付管理 Dates(int int締日, int int期首, int intStart, int intEnd)
		{
			var obj = new cls共通.mCls日付管理 { mint締日 = int締日, mint期首 = int期首, mintStartDate = intStart, mintEndDate = intEnd };
			obj.Fnc日付範囲取得();
			obj.Fnc年月範囲取得();
			return obj;
		}

		[Fact]
		public void DateManager_MonthEndClosing_AprilYearSpansNewYear()
		{
			var obj = Dates(31, 4, 20250131, 20250131);
			Assert.Equal(202501, obj.mintStart年月度);
			Assert.Equal(20240401, obj.mintStart年日付);
			Assert.Equal(20250331, obj.mintEnd年日付);

			obj = Dates(0, 4, 20250430, 20250430);
			Assert.Equal(202504, obj.mintStart年月度);
			Assert.Equal(20250401, obj.mintStart年日付);
			Assert.Equal(20260331, obj.mintEnd年日付);
		}

		[Fact]
		public void DateManager_Day20Closing_LaterDaysBelongToNextMonth()
		{
			var obj = Dates(20, 4, 20250320, 20250321);
			Assert.Equal(202503, obj.mintStart年月度);
			Assert.Equal(202504, Dates(20, 4, 20250321, 20250321).mintStart年月度);
			// 2025/03/20 is in the year that began on 2024/03/21; 2025/03/21 opens the next one.
			Assert.Equal(20240321, obj.mintStart年日付);
			Assert.Equal(20260320, obj.mintEnd年日付);

			obj = Dates(20, 4, 20241221, 20241221);
			Assert.Equal(202501, obj.mintStart年月度);
			Assert.Equal(20240321, obj.mintStart年日付);
		}

		[Fact]
		public void CsvWriter_CreatesThenAppendsInShiftJis()
		{
			var obj = new clsCommDB.mclsCommDB();
			obj.mstrCSV_Write_File_Name = Path.Combine(Path.GetTempPath(), "H7628DK_csvtest.csv");
			File.WriteAllText(obj.mstrCSV_Write_File_Name, "old");

			Assert.True(obj.pfcCSV_Write_Item("H7628DK", false, "店舗,売上"));
			Assert.True(obj.pfcCSV_Write_Item("H7628DK", true, "1,100"));

			byte[] bytWant = Encoding.GetEncoding("Shift_JIS").GetBytes("店舗,売上\r\n1,100\r\n");
			Assert.Equal(bytWant, File.ReadAllBytes(obj.mstrCSV_Write_File_Name));
			File.Delete(obj.mstrCSV_Write_File_Name);

			obj.mstrCSV_Write_File_Name = Path.Combine(Path.GetTempPath(), "no_such_dir", "x.csv");
			Assert.False(obj.pfcCSV_Write_Item("H7628DK", false, "x"));
		}

		[Fact]
		public void Message_MissingNumberGivesFalseAndNoText()
		{
			using (var cnn = TestDB.Create())
			{
				var obj = new clsCommDB.mclsCommDB { mcnnMate = cnn };
				Assert.True(obj.FncGET_MSG(17, 17));
				Assert.NotEqual("", obj.mstrMsg_1);
				Assert.False(obj.FncGET_MSG(99, 99));
				Assert.Equal("", obj.mstrMsg_1);
			}
		}
	}
}
