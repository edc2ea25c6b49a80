/*
 * Checks the data-access helpers directly against the database. GetSingle returns null for no row
 * and DBNull for a null value. Failing SQL throws with the database's text, and ExecuteSqlTran
 * undoes every statement when one of them fails. It also checks how ToDate and SeverNow behave.
 */
using System;
using System.Data;
using ELBEREX.EmrSysDAL;
using Xunit;

namespace MRCATALOGWS.Tests
{
    public class DataLayerTests
    {
        [Fact]
        public void GetSingleGivesNullForNoRowAndDBNullForANullValue()
        {
            Assert.Null(DALUse.GetSingle("select settingvalue from goal_setting_table where settingid = 'no such setting'"));
            Assert.Equal(DBNull.Value, DALUse.GetSingle("select null"));
            Assert.Equal(1, DALUse.GetCount("select count(*) from (select 1) t"));
            Assert.Empty(DALUse.Query("select * from users where 1 = 2").Tables[0].Rows);
        }

        [Fact]
        public void BadSqlThrowsWithTheDatabaseMessage()
        {
            Exception ex = Assert.ThrowsAny<Exception>(() => DALUse.ExecuteSql("update no_such_table set x = 1"));
            Assert.Contains("no_such_table", ex.Message);
            Assert.ThrowsAny<Exception>(() => DALUse.Query("select no_such_column from users"));
        }

        [Fact]
        public void AFailingStatementRollsTheTransactionBack()
        {
            // Removes a row an earlier failed run may have left, so the counts below start from
            // zero.
            DALUse.ExecuteSql("delete from users where user_id = 'TRAN_T'");
            bool ok = DALUse.ExecuteSqlTran(new[]
            {
                "insert into users (user_id, user_name) values ('TRAN_T', 'rolled back')",
                "update no_such_table set x = 1"
            });
            // The bad update fails, so the insert before it is undone too, and the method reports
            // false instead of throwing.
            Assert.False(ok);
            Assert.Equal(0, DALUse.GetCount("select count(*) from users where user_id = 'TRAN_T'"));
            Assert.True(DALUse.ExecuteSqlTran(new[] { "insert into users (user_id, user_name) values ('TRAN_T', 'kept')" }));
            // ExecuteSql returns the affected row count; 1 proves the committed insert was kept.
            Assert.Equal(1, DALUse.ExecuteSql("delete from users where user_id = 'TRAN_T'"));
        }

        [Fact]
        public void ToDateKeepsTheTimeAndMakesAnEmptyTextNull()
        {
            object stamp = DALUse.GetSingle("select " + DBCustomFunctionUse.ToDate("2024-01-05 13:04:05", false, false));
            Assert.Equal(new DateTime(2024, 1, 5, 13, 4, 5), stamp);
            // An empty text becomes an SQL null rather than a date parse error.
            Assert.Equal(DBNull.Value, DALUse.GetSingle("select " + DBCustomFunctionUse.ToDate("", false, false)));
            // The server clock must be within a minute of the local one either way.
            Assert.True((DBCustomFunctionUse.SeverNow() - DateTime.Now).Duration() < TimeSpan.FromMinutes(1));
        }
    }
}
