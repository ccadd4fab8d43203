/*
 * Maps dbo.tag for LINQ to SQL with a single identity column. Inserting a new tag therefore sends
 * no column values; the database assigns tagId, and AutoSync.OnInsert copies it back into the
 * object after SubmitChanges.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Row of dbo.tag.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tag")]
	public partial class tag : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _tagId;
		
		public tag()
		{
		}
		
		/// <summary>
		/// Any tagId set before an insert is ignored and then replaced, because IsDbGenerated keeps
		/// the column out of the INSERT.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tagId", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int tagId
		{
			get
			{
				return this._tagId;
			}
			set
			{
				if ((this._tagId != value))
				{
					this.SendPropertyChanging();
					this._tagId = value;
					this.SendPropertyChanged("tagId");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
