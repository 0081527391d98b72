/*
 * Saves each command-line argument as a row of Names in one transaction, commits, then prints
 * every name the table holds.
 */
using System;
using EasyAttendance.DataAccess;
using Microsoft.Data.Sqlite;

var tx = new EasyAttendanceManager()._BeginTransaction();
var cn = tx.Connection;
new SqliteCommand("CREATE TABLE IF NOT EXISTS Names(Name TEXT)", cn, tx).ExecuteNonQuery();
foreach (var name in args)
{
    var insert = new SqliteCommand("INSERT INTO Names VALUES ($name)", cn, tx);
    insert.Parameters.AddWithValue("$name", name);
    insert.ExecuteNonQuery();
}
tx.Commit();
// Runs without the transaction, which is already committed.
var reader = new SqliteCommand("SELECT Name FROM Names", cn).ExecuteReader();
while (reader.Read())
{
    Console.WriteLine(reader.GetString(0));
}
