/*
 * Static helpers for a Firebird database reached through AppGlobals.conString. Reads go through
 * the DataDisplaya family into DataTables, and each write is a single SQL statement run by Commit
 * in its own transaction. ComboReg and setDel change a single-column "body" table and then call
 * ImpCombo to reload the ComboBox from it, and the Impdata overloads add rows to wordtable.
 * DataDisplaya replaces the shared AppGlobals.adapter and displayDataTable, and DataDisplaya2
 * replaces AppGlobals.adapter2; ImpCombo and GetItemsNo reach that state through them. Failures
 * are mostly passed to zalbenex.Message and turned into null, -1 or -9999, but CreateDatabase lets
 * exceptions through.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Bing
{
    /// <summary>
    /// Stateless apart from the AppGlobals members it reads and replaces, so every member is static
    /// and takes the table or SQL it works on.
    /// </summary>
    class DB
    {

        // コンボボックスにデータ登録 ChatGPT
        public static void ComboReg(ComboBox combo, string s, string table)
        {
            // Only the empty string is rejected here; whitespace-only text is still inserted as a
            // row.
            if (s == "")
            {
                zalbenex.Message("入力文字列が空欄です。コンボボックス入力ではなくテキストボックス入力です。");
                return;
            }
            // Single quotes are doubled to stay inside the SQL literal, so O'Neil is written as
            // 'O''Neil'. The table name is spliced in as given.
            string sql = "INSERT INTO  "
                + table
                + " (body) VALUES ('"
             + s.Replace("'", "''")

                + "' )";

            // The return value is not checked, so the reload below runs even when Commit reports
            // -9999.
            DB.Commit(AppGlobals.conString, sql);

            // Reloading rebuilds the list from the table, so the new entry appears in the order
            // the database returns it.
            DB.ImpCombo(combo, table);
        }

        /// <summary>
        /// Returns the imgBody column of the chatGPT rows whose inpData equals the argument. The
        /// result may hold zero, one or several rows, or is null after an error.
        /// </summary>
        static public System.Data.DataTable SelectData(string _inpDate)
        {
            using (var connection =
                new FirebirdSql.Data.FirebirdClient.FbConnection(
                    AppGlobals.conString))
            using (var command =
                   connection.CreateCommand())
            {
                try
                {
                    connection.Open();
                    command.CommandText
                        = "select imgBody from chatGPT where inpData = @inpData";
                    // Bound as a parameter rather than spliced into the SQL, so quotes in the
                    // value need no doubling here.
                    command.Parameters.Add("@inpData", _inpDate);
                    var dt = new DataTable();
                    // Load reads the reader to its end before the table is returned, which lets
                    // the finally block close the connection without losing data.
                    dt.Load(command.ExecuteReader());
                    return dt;
                }
                catch (Exception ex)
                {
                    zalbenex.Message(ex.ToString(), MessageIcon.Stop);
                    return null;
                }
                finally
                {
                    // Runs after either return, so the connection is closed on success and on
                    // error.
                    connection.Close();
                }

            }
        }


        /// <summary>
        /// コンボボックス入力文字列を削除
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="table"></param>

        public static void setDel(ComboBox combo, string table)
        {
            // The confirmation comes before the empty-text check, so an empty box is reported only
            // after the user has already agreed to delete.
            bool yn = zalbenex.Message("当該データを削除してよろしいですか？？", MessageIcon.WarningOKCancel);
            if (yn == false)
            {

                return;
            }
            if (combo.Text != "")
            {

                // Matches on the full body text, so every row with exactly that text is removed,
                // including duplicates.
                string sql = "DELETE "
                   + " FROM " + table
                   + " WHERE body = '" + combo.Text.Replace("'", "''") + "'";
                DB.Commit(AppGlobals.conString, sql);

                // Reloads the list so the deleted text disappears from the choices and the box is
                // cleared.
                DB.ImpCombo(combo, table);
            }
            else
            {
                zalbenex.Message("空白です。", MessageIcon.Stop);
            }
        }

        public static void ImpCombo(ComboBox combo, string table)
        {

            // Goes through DataDisplaya, so each reload also replaces AppGlobals.adapter and
            // AppGlobals.displayDataTable. Any grid bound to those then sees this one-column
            // table.
            var addresses = DB.DataDisplaya(" select body from " + table).AsEnumerable().Select(row =>
                                  row["body"].ToString()).ToList();
            // The blank first item lets the box show no choice; a table with rows a and b yields
            // "", a, b.
            addresses.Insert(0, "");
            // Assigning a fresh list as DataSource replaces the previous items rather than adding
            // to them.
            combo.DataSource = addresses;
            // Set after DataSource, because binding selects the first item; the blank first entry
            // is why "" is also a valid item.
            combo.Text = "";
        }

        // dataGridViewにデータを表示する
        // 戻り値は、DataTable型
        /// <summary>
        /// dataTablb
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static System.Data.DataTable DataDisplaya(string sql)
        {
            // Each call replaces the shared AppGlobals.adapter and AppGlobals.displayDataTable, so a table
            // returned earlier is no longer the one held in AppGlobals. Returns null after showing the
            // error.
            try
            {
                FirebirdSql.Data.FirebirdClient.FbConnection connection
                   = new FirebirdSql.Data.FirebirdClient.FbConnection(AppGlobals.conString);

                connection.Open();

                AppGlobals.adapter
                    = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(sql, connection);

                // AddWithKey loads the primary key into the table schema, and the command builder
                // needs that key to generate update and delete commands for AppGlobals.adapter.
                AppGlobals.adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                AppGlobals.displayDataTable = new DataTable();

                // The builder attaches itself to the adapter, so a later Update on AppGlobals.adapter can
                // write edits back even though cb is not used again.
                var cb = new FirebirdSql.Data.FirebirdClient.FbCommandBuilder(AppGlobals.adapter);

                AppGlobals.adapter.Fill(AppGlobals.displayDataTable);

                connection.Close();

                return AppGlobals.displayDataTable;
            }
            catch (Exception e)
            {
                zalbenex.Message(e.ToString(), MessageIcon.Stop);
                return null;
            }



        }

        /// <summary>
        /// Gives the next item number as MAX(itemsNo) + 1, e.g. a maximum of 41 gives 42. A result
        /// of -1 from zalbenex.ToInt32 is treated as no numbers yet, and numbering starts at 1.
        /// </summary>
        public static int GetItemsNo()
        {
            // The 1 is overwritten by the query result on the next line; the fallback to 1 happens
            // in the branch below.
            int back = 1;

            // Uses DataDisplaya2, so computing a number does not replace the adapter and table
            // that DataDisplaya holds for the list.
            back = zalbenex.ToInt32(DataDisplaya2(" SELECT MAX(itemsNo) as saidai FROM wordtable ").Rows[0][0].ToString());

            if (back == -1)
            {
                back = 1;
            }
            else
            {
                back++;
            }
            return back;

        }

        /// <summary>
        /// データベースへデータの保存
        /// </summary>
        /// <param name="word"></param>
        /// <param name="translat"></param>
        /// <param name="yourei"></param>
        /// <param name="itemsNo"></param>
        /// <returns></returns>

        public static int Impdata(string word, string translat, string yourei, int itemsNo)
        {

            // phonetic stays empty and idioms false in this overload; only word, translation,
            // usage and itemsNo come from the caller.
            string phonetic = "";
            string usage = "";
            string translation = "";
            bool idioms = false;

            translation = translat;

            usage = yourei;



            // inpData is the current local time in a fixed 19-character form, which fits
            // varchar(30) and sorts as text in time order. idioms is written unquoted as False,
            // and oboeta is always the quoted 'False'.
            string sql = "INSERT INTO   wordtable (inpData,word,phonetic,translat,usage,idioms,oboeta,itemsNo) VALUES ('" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "','"
                   + word.Replace("'", "''") + "','"
                   + phonetic.Replace("'", "''") + "','"
                   + translation.Replace("'", "''") + "' ,'"
                   + usage.Replace("'", "''") + "'," + idioms.ToString() + ",'False'," + itemsNo.ToString() + " )";

            // Returns the rows affected (1 for a normal insert) or -9999 if Commit rolled back.
            return DB.Commit(AppGlobals.conString, sql);

        }


        //imporrt

        public static int Impdata(string word, string inpPhonetict, string translat, string yourei, int itemsNo, int important, bool hon, string youreiNihongo)
        {

            string usageText = "";
            string wordText = "";
            string translation = "";
            bool idioms = false;

            // The values line up with the columns: word into word, inpPhonetict into phonetic,
            // translat into translat and yourei into usage.
            wordText = word;
            translation = translat;
            usageText = yourei;
            // Like the first overload, but also fills important, yobi1 from hon (as the quoted
            // text 'True' or 'False') and usagenihongo. A null youreiNihongo is stored as an empty
            // string.
            string sql = "INSERT INTO   wordtable (inpData,word,phonetic,translat,usage,idioms,oboeta,itemsNo,important,yobi1,usagenihongo) VALUES ('" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "','"
                  + wordText.Replace("'", "''") + "','"
                  + inpPhonetict.Replace("'", "''") + "','"
                  + translation.Replace("'", "''") + "' ,'"
                  + usageText.Replace("'", "''") + "'," + idioms.ToString() + ",'False'," + itemsNo.ToString() + "," + important.ToString() + ",'" + hon.ToString() + "','" + (youreiNihongo ?? "").Replace("'", "''") + "' )";
            // Same return rule as the other overloads: the affected row count, or -9999 after a
            // rollback.
            return DB.Commit(AppGlobals.conString, sql);

        }

        //imporrt

        public static int Impdata(string word, string inpPhonetict, string translat, string yourei, int itemsNo, bool hon)
        {

            string usageText = "";
            string wordText = "";
            string translation = "";
            bool idioms = false;

            wordText = word;
            translation = translat;
            usageText = yourei;
            // Same as the overload above but without important and usagenihongo, which are left
            // out of the column list.
            string sql = "INSERT INTO   wordtable (inpData,word,phonetic,translat,usage,idioms,oboeta,itemsNo,yobi1) VALUES ('" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "','"
                  + wordText.Replace("'", "''") + "','"
                  + inpPhonetict.Replace("'", "''") + "','"
                  + translation.Replace("'", "''") + "' ,'"
                  + usageText.Replace("'", "''") + "'," + idioms.ToString() + ",'False'," + itemsNo.ToString() + ",'" + hon.ToString() + "' )";
            return DB.Commit(AppGlobals.conString, sql);

        }


        public static int Impdata(string word, string inpPhonetict, string translat, string yourei, int itemsNo, bool hon, string usagenihongo)
        {

            string usageText = "";
            string wordText = "";
            string youreinihongo = "";
            string translation = "";
            bool idioms = false;

            // youreinihongo is only a copy of usagenihongo; the null check happens where it is
            // spliced into the SQL.
            youreinihongo = usagenihongo;


            wordText = word;
            translation = translat;
            usageText = yourei;
            // Adds usagenihongo to the previous overload's columns; important is not written by
            // this one.
            string sql = "INSERT INTO   wordtable (inpData,word,phonetic,translat,usage,idioms,oboeta,itemsNo,yobi1,usagenihongo) VALUES ('" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "','"
                  + wordText.Replace("'", "''") + "','"
                  + inpPhonetict.Replace("'", "''") + "','"
                  + translation.Replace("'", "''") + "' ,'"
                  + usageText.Replace("'", "''") + "'," + idioms.ToString() + ",'False'," + itemsNo.ToString() + ",'" + hon.ToString() + "','" + (youreinihongo ?? "").Replace("'", "''") + "' )";
            return DB.Commit(AppGlobals.conString, sql);

        }

        /// <summary>
        /// Same as DataDisplaya but uses AppGlobals.adapter2 and a table of its own, so the list's adapter
        /// and AppGlobals.displayDataTable from DataDisplaya stay as they were.
        /// </summary>
        public static System.Data.DataTable DataDisplaya2(string sql)
        {
            try
            {
                FirebirdSql.Data.FirebirdClient.FbConnection connection
                   = new FirebirdSql.Data.FirebirdClient.FbConnection(AppGlobals.conString);

                connection.Open();

                AppGlobals.adapter2
                    = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(sql, connection);

                AppGlobals.adapter2.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                var table = new DataTable();

                // Builds the update and delete commands for AppGlobals.adapter2 from the key that
                // AddWithKey loads, as in DataDisplaya.
                var cb = new FirebirdSql.Data.FirebirdClient.FbCommandBuilder(AppGlobals.adapter2);

                AppGlobals.adapter2.Fill(table);

                // Fill has already copied all rows into table, so closing here does not empty the
                // result.
                connection.Close();

                return table;
            }
            catch (Exception e)
            {
                zalbenex.Message(e.ToString(), MessageIcon.Stop);
                return null;
            }



        }


        // Data Base操作時に接続されないもの (a look-up: its adapter and table are its own)
        public static System.Data.DataTable DataDisplaya(string sql, string conString)
        {
            try
            {
                // Uses the conString argument instead of AppGlobals.conString, so it can read a
                // different database file.
                FirebirdSql.Data.FirebirdClient.FbConnection connection
                   = new FirebirdSql.Data.FirebirdClient.FbConnection(conString);

                connection.Open();

                // A local adapter, so neither AppGlobals.adapter nor adapter2 is touched by this
                // overload.
                var adapter
                    = new FirebirdSql.Data.FirebirdClient.FbDataAdapter(sql, connection);

                adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                var table = new DataTable();

                var cb = new FirebirdSql.Data.FirebirdClient.FbCommandBuilder(adapter);

                adapter.Fill(table);

                connection.Close();

                return table;
            }
            catch (Exception e)
            {
                zalbenex.Message(e.ToString(), MessageIcon.Stop);
                return null;
            }



        }



        /// <summary>
        /// Predicts the next chatGPT id as MAX(id) + 1: an empty table gives NULL, which is read as
        /// 0 and yields 1, and a maximum of 7 yields 8. It returns -1 after an error.
        /// </summary>
        public static int GetId()
        {
            using (var connection = new FirebirdSql.Data.FirebirdClient.FbConnection(AppGlobals.conString))
            {
                try
                {
                    using (var command = connection.CreateCommand())
                    {
                        connection.Open();

                        command.CommandText = "SELECT MAX(id) FROM chatGPT";
                        var reader = command.ExecuteReader();

                        reader.Read();
                        // IsDBNull must be checked first, because MAX over no rows returns a
                        // single NULL row and GetInt32 would throw on it.
                        int maxId = reader.IsDBNull(0) ? 0 : reader.GetInt32(0);
                        return maxId + 1;
                    }
                }
                catch (Exception ex)
                {
                    zalbenex.Message(ex.ToString(), MessageIcon.Stop);
                    return -1;
                }
                finally
                {
                    connection.Close();
                }


            }


        }

        /// <summary>
        /// Runs one statement in its own transaction and returns ExecuteNonQuery's count of
        /// affected rows, or -9999 after a failure. That value cannot occur as a real count, so
        /// callers can tell the two apart.
        /// </summary>
        public static int Commit(string conString, string sql)
        {
            int ret = 0;

            using (var connection
              = new FirebirdSql.Data.FirebirdClient.FbConnection(conString))
            {
                // Open sits outside the try, so a connection failure is not caught here and
                // reaches the caller as an exception.
                connection.Open();

                using (var transaction = connection.BeginTransaction())

                {
                    try
                    {
                        using (var command = connection.CreateCommand())
                        {
                            command.CommandText = sql;
                            // The command must be enlisted in the transaction explicitly; without
                            // this the Firebird client refuses to run it on a connection with an
                            // open transaction.
                            command.Transaction = transaction;
                            ret = command.ExecuteNonQuery();
                        }

                        // Commit comes only after ExecuteNonQuery succeeds, so a failing statement
                        // leaves no partial change.
                        transaction.Commit();

                        return ret;
                    }
                    catch (Exception ex)
                    {
                        ///	FbTransaction.Rollback メソッド	
                        transaction.Rollback();

                        // AppGlobals.ErrCount is shown above the exception text; this method does
                        // not change it.
                        zalbenex.Message(AppGlobals.ErrCount.ToString()
                            + "\n\n"
                            + ex.ToString(), MessageIcon.Stop);

                        // The finally block still closes the connection before this value is
                        // returned.
                        return -9999;

                    }
                    finally
                    {
                        connection.Close();
                    }


                }
            }


        }


        /// <summary>
        /// Creates the database file, then the chatGPT table with the incNum sequence that fills its
        /// id, the word book (wordtable) and the dictionary (EngTable), whose rows come from
        /// EngTable.txt in pathData (word【pronunciation】, a tab, the meaning). Errors are not
        /// caught and reach the caller; the connection is still closed.
        /// </summary>
        public static void CreateDatabase()
        {
            // The database file is created before the try, so it stays on disk if any later step
            // throws.
            FirebirdSql.Data.FirebirdClient.FbConnection.CreateDatabase(AppGlobals.conString);
            using (var connection = new FirebirdSql.Data.FirebirdClient.FbConnection(AppGlobals.conString))
            {

                using (var command = connection.CreateCommand())
                {
                    try
                    {
                        connection.Open();
                        // id is a plain int primary key here; the sequence and trigger below give
                        // it a value on insert.
                        var sql = @"CREATE TABLE chatGPT (id int  primary key,inpData varchar(30),title" +
                             "  varchar(254) , question  blob sub_type 1,answer  blob sub_type 1, japanese blob sub_type 1, remarks" +
                              "   blob sub_type 1, postKind varchar(54), imgBody blob, IMGFAILENAME varchar(254) )";
                        command.CommandText = sql;
                        command.ExecuteNonQuery();



                        // The sequence must exist before the trigger that refers to it is created,
                        // so this order matters.
                        command.CommandText = "CREATE SEQUENCE  incNum";
                        command.ExecuteNonQuery();

                        // The trigger fills id only when the insert leaves it NULL; an explicit id
                        // such as one from GetId is kept, and the sequence is not advanced by it.
                        command.CommandText = "CREATE TRIGGER chatGPT_id FOR chatGPT BEFORE INSERT AS BEGIN IF (NEW.id IS NULL) THEN NEW.id = NEXT VALUE FOR incNum; END";
                        command.ExecuteNonQuery();

                        // wordtable uses a built-in identity column, so its ids need no sequence
                        // or trigger; these columns match the ones the Impdata overloads write.
                        command.CommandText = "CREATE TABLE wordtable (id int generated by default as identity primary key, inpData varchar(30), word varchar(254), phonetic varchar(254)," +
                            " translat blob sub_type 1, usage blob sub_type 1, idioms boolean, oboeta boolean, itemsNo int, important int, yobi1 boolean, yobi2 boolean, usagenihongo blob sub_type 1)";
                        command.ExecuteNonQuery();

                        command.CommandText = "CREATE TABLE EngTable (id int generated by default as identity primary key, TANGO varchar(254), YAKU blob sub_type 1)";
                        command.ExecuteNonQuery();

                        // One parameterized command is reused for every line, so text from the
                        // file is bound as values and needs no quote doubling.
                        command.CommandText = "INSERT INTO EngTable (TANGO, YAKU) VALUES (@tango, @yaku)";
                        foreach (string line in System.IO.File.ReadAllLines(AppGlobals.dbFilePath + "\\EngTable.txt"))
                        {
                            // Only the first two tab-separated fields are used; any further fields
                            // are ignored.
                            string[] cols = line.Split('\t');
                            // Lines with no tab, including blank lines, are skipped instead of
                            // failing the whole import.
                            if (cols.Length < 2) continue;
                            // Clearing first keeps each line from adding a second pair of
                            // parameters with the same names.
                            command.Parameters.Clear();
                            command.Parameters.Add("@tango", cols[0]);
                            command.Parameters.Add("@yaku", cols[1]);
                            command.ExecuteNonQuery();
                        }

                    }
                    finally
                    {
                        connection.Close();
                    }

                }
            }

        }



    }
}
