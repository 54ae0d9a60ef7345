/*
 * Wraps one open SQLite connection and runs the catalogue's queries and changes on it. It can
 * print a table or mst_contents to the console, update single columns, insert into the author,
 * series, contents and contents-author link tables, delete rows, and issue raw transaction
 * statements. Most methods catch any exception, store its message in _errorMessage and return
 * false, so a caller checks the bool and then reads that field; getAuthorList and
 * getContentsListByAuthorID let exceptions through instead. autoUpdateAuthor builds on
 * getAuthorList to copy one content's linked authors into comma-joined columns of its mst_contents
 * row. The connection opened by the constructor is shared by every call until close drops it, so
 * close must come last.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

namespace WindowsFormsApplication1 {
    class BookDB {
        /// <summary>
        /// The one connection every command is built on; opened by the constructor and set to null
        /// by close.
        /// </summary>
        SQLiteConnection _connection;
        /// <summary>
        /// Message of the last caught exception. Success does not clear it, so after a false return
        /// it describes the latest failure, but after a true return it may still hold an older one.
        /// </summary>
        public string _errorMessage = "";

        /// <summary>
        /// The file name is appended directly into the connection string, and the connection is
        /// opened at once, so a database that cannot be opened throws here rather than in a later
        /// query.
        /// </summary>
        public BookDB(String dbFileName) {
            this._connection = new SQLiteConnection("Data Source=" + dbFileName);
            _connection.Open();
        }

        /// <summary>
        /// Closes, disposes and drops the shared connection; any method called afterwards builds
        /// its command on a null connection.
        /// </summary>
        public void close() {
            _connection.Close();
            _connection.Dispose();
            this._connection = null;
        }

        /// <summary>
        /// Selects only the name column of the given table, whose name is placed into the SQL text,
        /// and prints each row to the console. A failure is recorded in _errorMessage only; with no
        /// return value, the caller must inspect that field to notice it.
        /// </summary>
        public void printTable(string tableName) {
            string query = "SELECT name FROM " + tableName;
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            try {
                System.Data.SQLite.SQLiteDataReader reader = command.ExecuteReader();
                DataTable table = new DataTable();
                // Loading the reader into a DataTable reads every row before any printing starts.
                table.Load(reader);
                foreach (DataRow iRow in table.Rows) {
                    //１行分の列数分ループ
                    for (int i = 0; i < iRow.ItemArray.Length; ++i) {
                        System.Console.Write("\"{0}\"", iRow[i]);//列の値の出力
                        // The comma is written only between columns, so a row holding a, b and c
                        // prints as "a","b","c" with no trailing comma.
                        if (i != iRow.ItemArray.Length - 1)
                            System.Console.Write(",");//列の間の”,”の出力
                    }
                    Console.WriteLine();
                }
                reader.Close();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Same console dump as printTable, but over a fixed list of seventeen mst_contents
        /// columns, preceded by a header line naming them in the same order as the selected values.
        /// </summary>
        public void printContents() {
            string query = "select contents_id, title, title_kana, series, series_kana, series_id, author, author_kana, author_id, pubcom, pubcom_id, kind_flg, genre, genre_id, contents_filename, contents_filepath, thumbnail_filepath from mst_contents";
            System.Console.WriteLine("contents_id, title, title_kana, series, series_kana, series_id, author, author_kana, author_id, pubcom, pubcom_id, kind_flg, genre, genre_id, contents_filename, contents_filepath, thumbnail_filepath ");
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            try {
                System.Data.SQLite.SQLiteDataReader reader = command.ExecuteReader();
                DataTable table = new DataTable();
                table.Load(reader);
                foreach (DataRow iRow in table.Rows) {
                    //１行分の列数分ループ
                    for (int i = 0; i < iRow.ItemArray.Length; ++i) {
                        System.Console.Write("\"{0}\"", iRow[i]);//列の値の出力
                        if (i != iRow.ItemArray.Length - 1)
                            System.Console.Write(",");//列の間の”,”の出力
                    }
                    Console.WriteLine();
                }
                reader.Close();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Sets one column of the mst_contents row with the given contents_id. The column name goes
        /// into the SQL text while the value and id are bound as parameters. Returns true even when
        /// no row matched; only an exception gives false.
        /// </summary>
        public bool updateContentValue(string contents_id, string column_name, string value) {
            string tblname = "mst_contents";
            string query = "update "
                            + tblname
                            + " set "
                            + column_name
                            + "=@value"
                            + " where contents_id=@contents_id";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@value", value);
            command.Parameters.AddWithValue("@contents_id", contents_id);
            try {
                command.ExecuteNonQuery();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts an author whose author_sex is fixed to 'x', the same marker autoUpdateAuthor
        /// writes for each author. If the table rejects the row, the message is stored and false
        /// returned.
        /// </summary>
        public bool addAuthor(string author_id, string author_name, string author_kana) {
            string tblname = "mst_author";
            string query = "insert into "
                + tblname
                + " ( author_id, author, author_kana, author_sex ) VALUES ( "
                + "@author_id, "
                + "@author, "
                + "@author_kana, 'x' )";

            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@author_id", author_id);
            command.Parameters.AddWithValue("@author", author_name);
            command.Parameters.AddWithValue("@author_kana", author_kana);
            try {
                command.ExecuteNonQuery();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Inserts one mst_series row from the three given values; failures are reported the same
        /// way as in addAuthor.
        /// </summary>
        public bool addSeries(string series_id, string series, string series_kana) {
            string tblname = "mst_series";
            string query = "insert into "
                + tblname
                + " ( series_id, series, series_kana ) VALUES ( "
                + "@series_id, "
                + "@series, "
                + "@series_kana )";

            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@series_id", series_id);
            command.Parameters.AddWithValue("@series", series);
            command.Parameters.AddWithValue("@series_kana", series_kana);
            try {
                command.ExecuteNonQuery();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the author_id values linked to a content in tbl_contents_author, in the order
        /// the reader yields them, or an empty list when there are none. It has no try/catch, so
        /// errors from the query or from reading a value reach the caller; autoUpdateAuthor calls
        /// it inside its own try.
        /// </summary>
        public List<String> getAuthorList(string contents_id) {
            string query = "select author_id from tbl_contents_author where contents_id = @contents_id";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@contents_id", contents_id);
            SQLiteDataReader reader = command.ExecuteReader();
            List<string> list = new List<string>();
            while (reader.Read())
            {
                list.Add(reader.GetString(reader.GetOrdinal("author_id")));
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Reverse lookup on the same link table: the contents_id values linked to one author,
        /// empty when none.
        /// </summary>
        public List<string> getContentsListByAuthorID(string author_id) {
            string query = "select contents_id from tbl_contents_author where author_id = @author_id";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@author_id", author_id);
            SQLiteDataReader reader = command.ExecuteReader();
            List<string> list = new List<string>();
            while ( reader.Read() )
            {
                list.Add(reader.GetString(reader.GetOrdinal("contents_id")));
            }
            reader.Close();
            return list;
        }

        /// <summary>
        /// Rebuilds the author summary columns of one mst_contents row from its link rows. For each
        /// linked id it reads name and kana from mst_author and appends them, the marker x, the
        /// fixed role text and the id to five comma-joined strings, then writes all five in one
        /// update. Example: links A1 and A2 with names N1 and N2 give author "N1,N2", author_sex
        /// "x,x" and author_id "A1,A2". The out strings return the built values; on an exception
        /// they keep whatever was built so far, the message is stored and false returned.
        /// </summary>
        public bool autoUpdateAuthor( string contents_id, out string authorsStr, out string authorKanasStr, out string authorSexesStr, out string authorRolesStr, out string authorIDsStr ) {
            // Out parameters must be assigned before any path returns, and starting empty also
            // lets the id string act as the first-entry test below.
            authorsStr = "";
            authorKanasStr = "";
            authorSexesStr = "";
            authorRolesStr = "";
            authorIDsStr = "";

            string query;
            try {
                List<string> list = getAuthorList(contents_id);
                // The role stored in tbl_contents_author is not read here; every entry gets the
                // same fixed role text. An id with no mst_author row adds nothing, so the five
                // strings stay aligned with each other but can hold fewer entries than the link
                // list.
                for (int i = 0; i < list.Count; i++ ) {
                    query = "select author, author_kana from mst_author where author_id = @author_id";
                    SQLiteCommand command = new SQLiteCommand(query, this._connection);
                    command.Parameters.AddWithValue("@author_id", list[i]);
                    SQLiteDataReader reader = command.ExecuteReader();
                    // Each matching mst_author row appends one entry, so two rows sharing an
                    // author_id would add that id twice.
                    while (reader.Read())
                    {
                        // An empty id list is what marks the first entry, since an author's name
                        // may be empty but its id is not.
                        if (authorIDsStr == "") {
                            authorsStr = reader.GetString(reader.GetOrdinal("author"));
                            authorKanasStr = reader.GetString(reader.GetOrdinal("author_kana"));
                            authorSexesStr = "x";
                            authorRolesStr = "著者";
                            authorIDsStr = list[i];
                        } else {
                            authorsStr = authorsStr + "," + reader.GetString(reader.GetOrdinal("author"));
                            authorKanasStr = authorKanasStr + "," + reader.GetString(reader.GetOrdinal("author_kana"));
                            authorSexesStr = authorSexesStr + ",x" ;
                            authorRolesStr = authorRolesStr + ",著者";
                            authorIDsStr = authorIDsStr + "," + list[i];
                        }
                    }
                    reader.Close();
                    
                }
                // The update runs whether or not any author was found, so a content with no links
                // gets all five columns set to empty strings; the affected row count is not
                // checked.
                query = "update mst_contents set author = @author"
                    + ", author_kana = @author_kana"
                    + ", author_sex = @author_sex"
                    + ", author_role = @author_role"
                    + ", author_id = @author_id"
                    + " where contents_id = @contents_id";
                SQLiteCommand command2 = new SQLiteCommand(query, this._connection);
                command2.Parameters.AddWithValue("@author", authorsStr);
                command2.Parameters.AddWithValue("@author_kana", authorKanasStr);
                command2.Parameters.AddWithValue("@author_sex", authorSexesStr);
                command2.Parameters.AddWithValue("@author_role", authorRolesStr);
                command2.Parameters.AddWithValue("@author_id", authorIDsStr);
                command2.Parameters.AddWithValue("@contents_id", contents_id);
                command2.ExecuteNonQuery();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
            return true;

        }

        /// <summary>
        /// Adds one link row tying an author to a content with the given role; failures are stored
        /// and reported as false.
        /// </summary>
        public bool addContentsAuthor(string contents_id, string author_id, string author_role) {
            string tblname = "tbl_contents_author";
            string query = "insert into "
                + tblname
                + " ( contents_id, author_id, author_role ) VALUES ( "
                + "@contents_id, "
                + "@author_id, "
                + "@author_role )";

            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@contents_id", contents_id);
            command.Parameters.AddWithValue("@author_id", author_id);
            command.Parameters.AddWithValue("@author_role", author_role);
            try {
                command.ExecuteNonQuery();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Inserts a new mst_contents row for a file. First it strips the characters " ? : / * &lt;
        /// &gt; | from the name, then uses the cleaned name as title, title_kana, contents_filename
        /// and file_name and appends it to a fixed myclip directory for contents_filepath. Example:
        /// a:b?.txt becomes ab.txt in all four columns. Every flag and counter column is set to
        /// "0".
        /// </summary>
        public bool addContents(string contents_id, string filename, string mime_type) {
            filename = filename.Replace("\"", "");
            filename = filename.Replace("?", "");
            filename = filename.Replace(":", "");
            filename = filename.Replace("/", "");
            filename = filename.Replace("*", "");
            filename = filename.Replace("<", "");
            filename = filename.Replace(">", "");
            filename = filename.Replace("|", "");

            string title = filename;
            string title_kana = filename;
            string kind_flg = "0";
            string sub_flg = "0";
            string sub_count = "0";
            // HH gives a 24-hour clock; the '/' in a custom .NET format is replaced by the current
            // culture's date separator. create_date reuses this string, so both dates of a new row
            // match exactly.
            string update_date = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
            string restricted = "0";
            string contents_filename = filename;
            string contents_filepath = @"/sdcard/SND/0001/myclip/" + filename;
            string thumbnail_filepath = @"/sdcard/SND/0001/contents/myclip_noimage.jpg";
            string volume_count = "0";
            string create_date = update_date;
            string pin_flg = "0";
            string delete_flag = "0";
            string drm_flg = "0";
            string page_count = "0";
            string synchronized = "0";
            // The leading underscore is needed because protected is a C# keyword.
            string _protected = "0";
            string tblname = "mst_contents";
            string query = "insert into " + tblname + " ( contents_id, "
                    + "title, "
                    + "title_kana, "
                    + "kind_flg, "
                    + "sub_flg, "
                    + "sub_count, "
                    + "update_date, "
                    + "restricted, "
                    + "contents_filename, "
                    + "contents_filepath, "
                    + "thumbnail_filepath, "
                    + "mime_type, "
                    + "volume_count,"
                    + "file_name, "
                    + "create_date, " 
                    + "pin_flg, "
                    + "delete_flag, "
                    + "drm_flg, "
                    + "page_count, "
                    + "synchronized, " 
                    + "protected ) VALUES ( " 
                    + "@contents_id, " 
                    + "@title, " 
                    + "@title_kana, " 
                    + "@kind_flg, " 
                    + "@sub_flg, " 
                    + "@sub_count, " 
                    + "@update_date, " 
                    + "@restricted, " 
                    + "@contents_filename, " 
                    + "@contents_filepath, " 
                    + "@thumbnail_filepath, "
                    + "@mime_type, " 
                    + "@volume_count, " 
                    + "@file_name, " 
                    + "@create_date, " 
                    + "@pin_flg, " 
                    + "@delete_flag, "
                    + "@drm_flg, " 
                    + "@page_count, " 
                    + "@synchronized, " 
                    + "@protected" 
                    + " )";

            // Parameters are bound by name, so their order here need not follow the column list,
            // but every @name in the SQL text must have a matching AddWithValue.
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@contents_id", contents_id);
            command.Parameters.AddWithValue("@title", title);
            command.Parameters.AddWithValue("@title_kana", title_kana);
            command.Parameters.AddWithValue("@kind_flg", kind_flg);
            command.Parameters.AddWithValue("@sub_flg", sub_flg);
            command.Parameters.AddWithValue("@sub_count", sub_count);
            command.Parameters.AddWithValue("@update_date", update_date);
            command.Parameters.AddWithValue("@restricted", restricted);
            command.Parameters.AddWithValue("@contents_filename", contents_filename);
            command.Parameters.AddWithValue("@contents_filepath", contents_filepath);
            command.Parameters.AddWithValue("@thumbnail_filepath", thumbnail_filepath);
            command.Parameters.AddWithValue("@mime_type", mime_type);
            command.Parameters.AddWithValue("@volume_count", volume_count);
            command.Parameters.AddWithValue("@file_name", filename);
            command.Parameters.AddWithValue("@create_date", create_date);
            command.Parameters.AddWithValue("@pin_flg", pin_flg);
            command.Parameters.AddWithValue("@delete_flag", delete_flag);
            command.Parameters.AddWithValue("@drm_flg", drm_flg);
            command.Parameters.AddWithValue("@page_count", page_count);
            command.Parameters.AddWithValue("@synchronized", synchronized);
            command.Parameters.AddWithValue("@protected", _protected);
            try {
                command.ExecuteNonQuery();
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes one content-author link. When no row matches, the parameterless Exception thrown
        /// inside the try is caught like a database error, so _errorMessage gets that exception's
        /// default text and the method returns false.
        /// </summary>
        public bool deleteContentsAuthor(string contents_id, string author_id) {
            string tblname = "tbl_contents_author";
            string query = "delete from " + tblname + " where contents_id = @contents_id and author_id = @author_id";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@contents_id", contents_id);
            command.Parameters.AddWithValue("@author_id", author_id);
            try {
                int count = command.ExecuteNonQuery();
                if ( count == 0 )
                {
                    throw new Exception();
                }
                return true;
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Deletes every row of the given table whose named column equals delete_id. Table and
        /// column names go into the SQL text; only the id is bound. Returns true even when nothing
        /// matched.
        /// </summary>
        public bool deleteLine(string tableName, string id_name, string delete_id) {
            string query = "delete from " + tableName + " where " + id_name + " = @delete_id";
            SQLiteCommand command = new SQLiteCommand(query, _connection);
            command.Parameters.AddWithValue("@delete_id", delete_id);
            try {
                command.ExecuteNonQuery();
                return true;
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Updates one column of any table by any key column. Unlike updateContentValue, zero
        /// affected rows returns false, but in that case _errorMessage is left unchanged and may
        /// hold an older message.
        /// </summary>
        public bool updateLine(string tableName, string id_name, string target_id, string column_name, string value) {
            string query = "update " + tableName + " set " + column_name + "=@value"
                + " where " + id_name + " = @target_id";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            command.Parameters.AddWithValue("@value", value);
            command.Parameters.AddWithValue("@target_id", target_id);
            try {
                int count = command.ExecuteNonQuery();
                if ( count == 0 )
                {
                    return false;
                } else {
                    return true;
                }
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Starts a transaction on the shared connection, so statements from any other method run
        /// inside it until end or commit. In SQLite END TRANSACTION and COMMIT are the same
        /// statement, so either method finishes it; calling begin again first fails in SQLite and
        /// returns false.
        /// </summary>
        public bool begin() {
            string query = "BEGIN TRANSACTION";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            try {
                command.ExecuteNonQuery();
                return true;
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
        }
        public bool end() {
            string query = "END TRANSACTION";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            try {
                command.ExecuteNonQuery();
                return true;
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
        }
        public bool commit() {
            string query = "commit TRANSACTION";
            SQLiteCommand command = new SQLiteCommand(query, this._connection);
            try {
                command.ExecuteNonQuery();
                return true;
            } catch (Exception ex) {
                _errorMessage = ex.Message;
                return false;
            }
        }
    }
}
