/*
 * Holds a database id and name pair with value equality, so instances with the same id and name
 * compare and hash as equal.
 */
using System;

namespace FEXtoDWX {
    public class FexDatabase : IEquatable<FexDatabase> {
      public string DatabaseName;
      public string DatabaseId;

      public FexDatabase() {
      }

      public FexDatabase( string databaseId, string databaseName ) {
         DatabaseName = databaseName;
         DatabaseId = databaseId;
      }

      /// <summary>
      /// Copies both fields; a null source throws NullReferenceException.
      /// </summary>
      public FexDatabase( FexDatabase source ) {
         DatabaseId = source.DatabaseId;
         DatabaseName = source.DatabaseName;
      }


      public bool Equals( FexDatabase other ) {
         // String == compares ordinally, and two null fields count as equal.
         return other != null &&
                other.DatabaseId == DatabaseId &&
                other.DatabaseName == DatabaseName;
      }

      public override bool Equals( object obj ) {
         // Any object that is not a FexDatabase becomes null here and so compares unequal.
         return Equals( obj as FexDatabase );
      }

      /// <summary>
      /// Built from the same id and name as Equals, so equal databases hash alike.
      /// </summary>
      public override int GetHashCode() {
         return ( DatabaseId ?? "" ).GetHashCode() ^ ( DatabaseName ?? "" ).GetHashCode();
      }
   }
}
