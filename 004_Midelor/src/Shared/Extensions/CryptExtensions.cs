using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;


namespace Midelor.Shared.Extensions
{
	public static class CryptExtensions
	{
		/// <summary>
		/// The field with a given index in a <see cref="DbDataReader"/> as a
		/// decrypted value of the given type <typeparamref name="Item"/>.
		/// </summary>
		/// 
		/// <param name="rdr">
		/// The <see cref="DbDataReader"/> instance to get the value from.
		/// </param>
		/// 
		/// <param name="FieldIndex">
		/// The ordinal index of a field in <paramref name="rdr"/>.
		/// </param>
		/// 
		/// <typeparam name="Item">
		/// The type of value that the field should be retrieved as.  The field will
		/// be cast to this type.
		/// </typeparam>
		/// 
		/// <returns>
		/// The value of the field at the given index in <paramref name="rdr"/>.
		/// </returns>
		public static Item FieldDecrypt<Item>( this System.Data.Common.DbDataReader rdr, int FieldIndex, string DecryptKey )
		{
			// Return the field decrypted and casted to its database value, if it's null, then return null
			string encstr = null;
			if ( !rdr.IsDBNull( FieldIndex ) )
				encstr = rdr.GetString( FieldIndex );
			if ( encstr == null || encstr == String.Empty )
				return default( Item );
			return ( Item )Convert.ChangeType(  Crypt.Decrypt( encstr, DecryptKey ), typeof( Item ));
		}

		/// <summary>
		/// The decrypted value of the column with a given column name
		/// as type <typeparamref name="Item"/>.
		/// </summary>
		/// 
		/// <param name="rdr">
		/// The <see cref="DbDataReader"/> instance to get the value from.
		/// </param>
		/// 
		/// <param name="FieldName">
		/// The name of the field to get.
		/// </param>
		/// 
		/// <typeparam name="Item">
		/// The type of value that the field should be retrieved as.  The value will
		/// be cast to this type.
		/// </typeparam>
		/// 
		/// <returns>
		/// The value of the field in <paramref name="rdr"/> named
		/// <paramref name="FieldName"/>.
		/// </returns>
		public static Item FieldDecrypt<Item>( this System.Data.Common.DbDataReader rdr, string FieldName, string DecryptKey )
		{
			// Return the value of the given field decrypted and casted to its database value
			return FieldDecrypt<Item>( rdr, rdr.GetOrdinal( FieldName ), DecryptKey );
		}

		/// <summary>
		/// The field with a given index in a <see cref="DataRow" /> as a
		/// decrypted value of the given type <typeparamref name="Item"/>.
		/// </summary>
		/// 
		/// <param name="row">
		/// The <see cref="DataRow"/> instance to get the value from.
		/// </param>
		/// 
		/// <param name="FieldIndex">
		/// The ordinal index of a field in <paramref name="row"/>.
		/// </param>
		/// 
		/// <typeparam name="Item">
		/// The type of value that the field should be retrieved as.  The value will
		/// be cast to this type.
		/// </typeparam>
		/// 
		/// <returns>
		/// The value of the field at the given index in
		/// <paramref name="row"/>.
		/// </returns>
		public static Item FieldDecrypt<Item>( this System.Data.DataRow row, int FieldIndex, string DecryptKey )
		{
			// Return the field decrypted and casted to its database value, if it's null, then return null
			string encstr = row[FieldIndex] as string;
			if ( encstr == null || encstr == String.Empty )
				return default( Item );
			return ( Item )Convert.ChangeType( Crypt.Decrypt( encstr, DecryptKey ), typeof( Item ) );
		}

		/// <summary>
		/// The field with a given name in a <see cref="DataRow" /> as a
		/// decrypted value of the given type <typeparamref name="Item"/>.
		/// </summary>
		/// 
		/// <param name="row">
		/// The <see cref="DataRow"/> instance to get the value from.
		/// </param>
		/// 
		/// <param name="FieldName">
		/// The name of a field in <paramref name="row"/>.
		/// </param>
		/// 
		/// <typeparam name="Item">
		/// The type of value that the field should be retrieved as.  The value will
		/// be cast to this type.
		/// </typeparam>
		/// 
		/// <returns>
		/// The value of the field with the given name in
		/// <paramref name="row"/>.
		/// </returns>
		public static Item FieldDecrypt<Item>( this System.Data.DataRow row, string FieldName, string DecryptKey )
		{
			// Return the field decrypted and casted to its database value, if it's null, then return null
			string encstr = row[FieldName] as string;
			if ( encstr == null || encstr == String.Empty )
				return default( Item );
			return ( Item )Convert.ChangeType( Crypt.Decrypt( encstr, DecryptKey ), typeof( Item ) );
		}
	}
}
