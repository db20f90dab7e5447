// Stand-in for Elderel.Library2.Data.StoredProc, the base of a generated stored-procedure wrapper:
// named input and output parameters, run on the given connection.
using System;
using System.Collections;
using System.Data;

namespace Elderel.Library2.Data
{
	public abstract class StoredProc
	{
		private string fProcName;
		private IDbConnection fConnection;
		private Hashtable fInputs = new Hashtable();
		private Hashtable fOutputs = new Hashtable();
		private Hashtable fSizes = new Hashtable();

		protected StoredProc(string procName, IDbConnection connection)
		{
			fProcName = procName;
			fConnection = connection;
		}

		protected void AddInputParam(string name, object value)
		{
			fInputs[name] = value;
		}

		protected void AddOutputParam(string name, int size)
		{
			fSizes[name] = size;
			fOutputs[name] = DBNull.Value;
		}

		/// <summary>Value of a parameter: an input's value, or an output's value after Execute.</summary>
		protected object this[string name]
		{
			get { return fOutputs.ContainsKey(name) ? fOutputs[name] : fInputs[name]; }
			set { fInputs[name] = value; }
		}

		public void Execute()
		{
			Hashtable row = StoredProcedures.Run(fProcName, fConnection, null, fInputs);
			foreach (string name in new ArrayList(fSizes.Keys))
			{
				object value = row.ContainsKey(name.TrimStart('@')) ? row[name.TrimStart('@')] : DBNull.Value;
				string text = value as string;
				if (text != null && text.Length > (int)fSizes[name]) value = text.Substring(0, (int)fSizes[name]);
				fOutputs[name] = value;
			}
		}
	}
}
