/*
 * Defines a LINQ to SQL data context. Each constructor hands either a connection string or an
 * IDbConnection to DataContext, and the attribute-based mapping source is used unless the caller
 * passes one. Warning 1591 is turned off for the public members and turned back on at the end.
 */
#pragma warning disable 1591

namespace DalsaRio {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	public class DataClasses1DataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// This one static mapping source is shared by every instance built through the two
		/// constructors that take no mapping source.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
        public DataClasses1DataContext(string connection) :
			base(connection, mappingSource)
		{
		}
		
		public DataClasses1DataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public DataClasses1DataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public DataClasses1DataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
	}
}
#pragma warning restore 1591
