using System;
using System.Data;
using System.Data.SqlClient;
using Xunit;

namespace SqlServerStandIn.Tests
{
    // System.Data.SqlClient (Mono's) against the SQL Server stand-in, which .ci/run starts before the tests.
    public class SqlClientTests
    {
        static readonly string Db = "StandInTest" + DateTime.Now.Ticks;

        static SqlConnection Open()
        {
            string port = Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330";
            var cn = new SqlConnection("Data Source=127.0.0.1," + port + ";Initial Catalog=" + Db + ";User ID=sa;Password=x;Connection Timeout=10");
            cn.Open();
            return cn;
        }

        [Fact]
        public void RowsComeBackWithTheirTypes()
        {
            using (var cn = Open())
            {
                new SqlCommand("CREATE TABLE [dbo].[Items] ([ID] [int] IDENTITY (1, 1) NOT NULL, [Big] bigint NULL, [Price] decimal(18,2) NULL, [Ratio] float NULL," +
                    " [Name] nvarchar(50) NULL, [At] datetime NULL, [Ok] bit NULL, [Data] varbinary(max) NULL, CONSTRAINT [PK_Items] PRIMARY KEY CLUSTERED ([ID]) ON [PRIMARY]) ON [PRIMARY]", cn).ExecuteNonQuery();
                var ins = new SqlCommand("INSERT INTO Items (Big, Price, Ratio, Name, At, Ok, Data) VALUES (@b, @p, @r, @n, @a, @o, @d)", cn);
                var at = new DateTime(2024, 2, 29, 13, 45, 30);
                object[] values = { 5000000000L, 12.34m, 0.5, "Ünïcode ok", at, true, new byte[] { 1, 2, 255 } };
                string[] names = { "@b", "@p", "@r", "@n", "@a", "@o", "@d" };
                for (int i = 0; i < names.Length; i++) ins.Parameters.AddWithValue(names[i], values[i]);
                Assert.Equal(1, ins.ExecuteNonQuery());
                foreach (SqlParameter p in ins.Parameters) p.Value = DBNull.Value;
                Assert.Equal(1, ins.ExecuteNonQuery());

                using (var r = new SqlCommand("SELECT TOP 5 ID, Big, Price, Ratio, Name, At, Ok, Data FROM dbo.Items WHERE Name = N'Ünïcode OK' OR Name IS NULL ORDER BY ID", cn).ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal(1, r.GetInt32(0));
                    Assert.Equal(5000000000L, r.GetInt64(1));
                    Assert.Equal(12.34m, r.GetDecimal(2));
                    Assert.Equal(0.5, r.GetDouble(3));
                    Assert.Equal("Ünïcode ok", r.GetString(4));
                    Assert.Equal(at, r.GetDateTime(5));
                    Assert.True(r.GetBoolean(6));
                    Assert.Equal(new byte[] { 1, 2, 255 }, (byte[])r[7]);
                    Assert.True(r.Read());
                    Assert.Equal(2, r.GetInt32(0));
                    for (int i = 1; i < 8; i++) Assert.True(r.IsDBNull(i));
                    Assert.False(r.Read());
                }
                var table = new DataTable();
                new SqlDataAdapter("SELECT COUNT(*) AS N, GETDATE() AS Now, ISNULL(MAX(Name), 'none') AS M FROM Items", cn).Fill(table);
                Assert.Equal(typeof(int), table.Columns["N"].DataType);
                Assert.Equal(typeof(DateTime), table.Columns["Now"].DataType);
                Assert.Equal(2, table.Rows[0]["N"]);
            }
        }

        [Fact]
        public void BadSqlRaisesSqlException()
        {
            using (var cn = Open())
            {
                Assert.Equal(102, Assert.Throws<SqlException>(() => new SqlCommand("SELEC 1 FROM", cn).ExecuteNonQuery()).Number);
                Assert.Equal(208, Assert.Throws<SqlException>(() => new SqlCommand("SELECT * FROM NoSuchTable", cn).ExecuteScalar()).Number);
                Assert.Equal(1, new SqlCommand("SELECT 1", cn).ExecuteScalar()); // the connection stays usable
            }
        }

        [Fact]
        public void CatalogsListTablesAndColumns()
        {
            using (var cn = Open())
            {
                new SqlCommand("CREATE TABLE [dbo].[Cat] ( \n [Code] [NVarchar] (20) Not Null CONSTRAINT [DF_Cat_Code] DEFAULT ('') , \n [No] [int] IDENTITY (1, 1)  Null ,\n \tCONSTRAINT [PK_Cat] PRIMARY KEY  CLUSTERED \n\t    (\n\t    \t[Code]\n \t)  ON [PRIMARY] ,\n) ON [PRIMARY]", cn).ExecuteNonQuery();
                Assert.Equal(1, new SqlCommand("Select Count(*) From sysobjects Where Name=N'cat'", cn).ExecuteScalar());
                Assert.Equal(1, new SqlCommand("Select COUNT(*) From syscolumns where id=(Select id From sysobjects where name='Cat') And name='No'", cn).ExecuteScalar());
                Assert.Equal("nvarchar", new SqlCommand("SELECT st.name FROM sys.objects so INNER JOIN sys.columns sc ON so.object_id = sc.object_id INNER JOIN sys.types st ON sc.system_type_id = st.system_type_id WHERE so.type = 'u' AND so.name = 'Cat' AND sc.name = 'Code'", cn).ExecuteScalar());
                Assert.Equal(20, new SqlCommand("SELECT CHARACTER_MAXIMUM_LENGTH FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = 'Cat' AND COLUMN_NAME = 'Code'", cn).ExecuteScalar());
                new SqlCommand("INSERT INTO Cat (Code) VALUES ('a'); INSERT INTO Cat (Code) VALUES ('b')", cn).ExecuteNonQuery();
                Assert.Equal(2, new SqlCommand("SELECT No FROM Cat WHERE Code = 'B'", cn).ExecuteScalar());
            }
        }
    }
}
