/*
 * Declares the database contracts: a client that connects, disconnects and hands out query
 * adapters or raw MySQL commands, and adapters that set a query, bind named parameters, run it and
 * read back rows, tables, strings or integers.
 */
using System;
using System.Data;
using System.Threading.Tasks;
using MySql.Data.MySqlClient;

namespace Quantum.Database.Interfaces
{
	public interface IQueryAdapter : IRegularQueryAdapter, IDisposable
	{
		long InsertQuery();

		void RunQuery();

		Task RunQueryAsync();
	}

	public interface IRegularQueryAdapter
	{
		void AddParameter(string name, object value);

		bool FindsResult();

		int GetInteger();

		DataRow GetRow();

		string GetString();

		DataTable GetTable();

		void RunQuery(string query);

		Task RunQueryAsync(string query);

		void SetQuery(string query);
	}

	public interface IDatabaseClient : IDisposable
	{
		void Connect();

		void disconnect();

		IQueryAdapter GetQueryAdapter();

		MySqlCommand CreateNewCommand();

		void ReportDone();
	}
}
