// Part of the SQL Server stand-in: runs a stored procedure from its body, Schema/<name>.sql beside the
// assemblies, with the given parameters, in one transaction. The columns of the last row the body
// selects give the output parameters.
using System;
using System.Collections;
using System.Data;
using System.IO;

namespace Elderel.Library2.Data
{
	internal static class StoredProcedures
	{
		internal static Hashtable Run(string name, IDbConnection connection, IDbTransaction transaction, IDictionary inputs)
		{
			Hashtable outputs = new Hashtable(StringComparer.OrdinalIgnoreCase);
			IDbTransaction own = transaction == null ? connection.BeginTransaction() : null;
			using (IDbCommand command = connection.CreateCommand())
			{
				command.CommandText = File.ReadAllText(DataObjects.Folder(Path.Combine("Schema", name + ".sql")));
				command.Transaction = transaction ?? own;
				foreach (DictionaryEntry input in inputs)
				{
					IDbDataParameter parameter = command.CreateParameter();
					parameter.ParameterName = (string)input.Key;
					parameter.Value = input.Value ?? DBNull.Value;
					command.Parameters.Add(parameter);
				}
				using (IDataReader reader = command.ExecuteReader())
				{
					do
					{
						while (reader.Read())
							for (int i = 0; i < reader.FieldCount; i++)
								outputs[reader.GetName(i)] = reader.GetValue(i);
					} while (reader.NextResult());
				}
			}
			if (own != null) own.Commit();
			return outputs;
		}
	}
}
