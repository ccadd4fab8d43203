/*
 * Maps a dbo.reportNotSubmit row, which holds report fields much like reportDetails but is keyed
 * by employeeId. That key is also the foreign key to one employee, and because employeeId is the
 * whole primary key, each employee has at most one such row. Column setters follow the same order:
 * hook, PropertyChanging, store, PropertyChanged, hook. The employee reference and the employeeId
 * key are tied together. Once an employee is loaded or assigned, the key may change only through
 * the employee property, whose setter also keeps the employee's single reportNotSubmit
 * back-reference in step.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.reportNotSubmit")]
	public partial class reportNotSubmit : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name argument used for every PropertyChanging event raised by this class.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Primary key chosen by the application, since it is not database-generated. It is also
		/// the foreign key read by the employee association.
		/// </summary>
		private int _employeeId;
		
		/// <summary>
		/// Nullable here, whereas reportDetails.docType is a NOT NULL int. A value copied into
		/// reportDetails therefore needs a rule for null.
		/// </summary>
		private System.Nullable<int> _docType;
		
		private string _keyWords;
		
		private string _title;
		
		private string _color;
		
		private string _details;
		
		private System.DateTime _reportDate1;
		
		private System.DateTime _reportDate2;
		
		/// <summary>
		/// NOT NULL here, so a new object holds default(DateTime) until set. That value is below
		/// the range of the SQL DateTime type.
		/// </summary>
		private System.DateTime _tdate;
		
		private string _readers;
		
		private string _readersCname;
		
		private System.Nullable<int> _hasFiles;
		
		private string _fileSavName;
		
		private string _fileTrueName;

		/// <summary>
		/// Holds the referenced employee, if any. A default EntityRef has nothing loaded or
		/// assigned.
		/// </summary>
		private EntityRef<employee> _employee;

		public reportNotSubmit()
		{
			// Starts empty, so HasLoadedOrAssignedValue is false and employeeId can be set
			// directly until an employee is assigned.
			this._employee = default(EntityRef<employee>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int employeeId
		{
			get
			{
				return this._employeeId;
			}
			set
			{
				if ((this._employeeId != value))
				{
					// Once the association holds a value, changing the key alone would leave
					// employee and employeeId disagreeing. The setter throws instead, and the
					// change has to go through the employee property.
					if (this._employee.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnemployeeIdChanging(value);
					this.SendPropertyChanging();
					this._employeeId = value;
					this.SendPropertyChanged("employeeId");
					this.OnemployeeIdChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_docType", DbType="Int")]
		public System.Nullable<int> docType
		{
			get
			{
				return this._docType;
			}
			set
			{
				if ((this._docType != value))
				{
					this.OndocTypeChanging(value);
					this.SendPropertyChanging();
					this._docType = value;
					this.SendPropertyChanged("docType");
					this.OndocTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_keyWords", DbType="NVarChar(20)")]
		public string keyWords
		{
			get
			{
				return this._keyWords;
			}
			set
			{
				if ((this._keyWords != value))
				{
					this.OnkeyWordsChanging(value);
					this.SendPropertyChanging();
					this._keyWords = value;
					this.SendPropertyChanged("keyWords");
					this.OnkeyWordsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_title", DbType="NVarChar(100)")]
		public string title
		{
			get
			{
				return this._title;
			}
			set
			{
				if ((this._title != value))
				{
					this.OntitleChanging(value);
					this.SendPropertyChanging();
					this._title = value;
					this.SendPropertyChanged("title");
					this.OntitleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_color", DbType="NVarChar(20)")]
		public string color
		{
			get
			{
				return this._color;
			}
			set
			{
				if ((this._color != value))
				{
					this.OncolorChanging(value);
					this.SendPropertyChanging();
					this._color = value;
					this.SendPropertyChanged("color");
					this.OncolorChanged();
				}
			}
		}
		
		/// <summary>
		/// NText column excluded from the concurrency check made when the row is updated.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_details", DbType="NText", UpdateCheck=UpdateCheck.Never)]
		public string details
		{
			get
			{
				return this._details;
			}
			set
			{
				if ((this._details != value))
				{
					this.OndetailsChanging(value);
					this.SendPropertyChanging();
					this._details = value;
					this.SendPropertyChanged("details");
					this.OndetailsChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDate1", DbType="DateTime NOT NULL")]
		public System.DateTime reportDate1
		{
			get
			{
				return this._reportDate1;
			}
			set
			{
				if ((this._reportDate1 != value))
				{
					this.OnreportDate1Changing(value);
					this.SendPropertyChanging();
					this._reportDate1 = value;
					this.SendPropertyChanged("reportDate1");
					this.OnreportDate1Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_reportDate2", DbType="DateTime NOT NULL")]
		public System.DateTime reportDate2
		{
			get
			{
				return this._reportDate2;
			}
			set
			{
				if ((this._reportDate2 != value))
				{
					this.OnreportDate2Changing(value);
					this.SendPropertyChanging();
					this._reportDate2 = value;
					this.SendPropertyChanged("reportDate2");
					this.OnreportDate2Changed();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tdate", DbType="DateTime NOT NULL")]
		public System.DateTime tdate
		{
			get
			{
				return this._tdate;
			}
			set
			{
				if ((this._tdate != value))
				{
					this.OntdateChanging(value);
					this.SendPropertyChanging();
					this._tdate = value;
					this.SendPropertyChanged("tdate");
					this.OntdateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_readers", DbType="NVarChar(300)")]
		public string readers
		{
			get
			{
				return this._readers;
			}
			set
			{
				if ((this._readers != value))
				{
					this.OnreadersChanging(value);
					this.SendPropertyChanging();
					this._readers = value;
					this.SendPropertyChanged("readers");
					this.OnreadersChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_readersCname", DbType="NVarChar(400)")]
		public string readersCname
		{
			get
			{
				return this._readersCname;
			}
			set
			{
				if ((this._readersCname != value))
				{
					this.OnreadersCnameChanging(value);
					this.SendPropertyChanging();
					this._readersCname = value;
					this.SendPropertyChanged("readersCname");
					this.OnreadersCnameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_hasFiles", DbType="Int")]
		public System.Nullable<int> hasFiles
		{
			get
			{
				return this._hasFiles;
			}
			set
			{
				if ((this._hasFiles != value))
				{
					this.OnhasFilesChanging(value);
					this.SendPropertyChanging();
					this._hasFiles = value;
					this.SendPropertyChanged("hasFiles");
					this.OnhasFilesChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileSavName", DbType="NVarChar(500)")]
		public string fileSavName
		{
			get
			{
				return this._fileSavName;
			}
			set
			{
				if ((this._fileSavName != value))
				{
					this.OnfileSavNameChanging(value);
					this.SendPropertyChanging();
					this._fileSavName = value;
					this.SendPropertyChanged("fileSavName");
					this.OnfileSavNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileTrueName", DbType="NVarChar(500)")]
		public string fileTrueName
		{
			get
			{
				return this._fileTrueName;
			}
			set
			{
				if ((this._fileTrueName != value))
				{
					this.OnfileTrueNameChanging(value);
					this.SendPropertyChanging();
					this._fileTrueName = value;
					this.SendPropertyChanged("fileTrueName");
					this.OnfileTrueNameChanged();
				}
			}
		}
		
		/// <summary>
		/// ThisKey names employeeId as the column on this row that identifies the employee.
		/// IsForeignKey marks this side as the one holding the key.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_reportNotSubmit", Storage="_employee", ThisKey="employeeId", IsForeignKey=true)]
		public employee employee
		{
			get
			{
				return this._employee.Entity;
			}
			set
			{
				employee previousValue = this._employee.Entity;
				// Proceeds when the employee differs or when nothing has been assigned yet. This
				// way, even a first assignment of null marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._employee.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// This side is detached before the old employee's back-reference is
						// cleared. The old employee is therefore no longer this row's employee by
						// the time its reportNotSubmit is set to null.
						this._employee.Entity = null;
						previousValue.reportNotSubmit = null;
					}
					this._employee.Entity = value;
					if ((value != null))
					{
						// Sets the new employee's back-reference to this row, then copies that
						// employee's key. For example, assigning an employee whose employeeId is
						// 12 leaves employeeId 12 here.
						value.reportNotSubmit = this;
						// Writes the field, not the property, so the
						// ForeignKeyReferenceAlreadyHasValueException guard is bypassed. No
						// employeeId hooks or events fire; only "employee" is reported.
						this._employeeId = value.employeeId;
					}
					else
					{
						// Removing the employee resets the key to 0.
						this._employeeId = default(int);
					}
					this.SendPropertyChanged("employee");
				}
			}
		}


		
		#region Changing and Changed Handlers
		
		/// <summary>
		/// Optional partial hooks around each column change; the employee association has none.
		/// </summary>
		partial void OnCreated();
		
		partial void OnemployeeIdChanging(int value);
		partial void OnemployeeIdChanged();
		
		partial void OndocTypeChanging(System.Nullable<int> value);
		partial void OndocTypeChanged();
		
		partial void OnkeyWordsChanging(string value);
		partial void OnkeyWordsChanged();
		
		partial void OntitleChanging(string value);
		partial void OntitleChanged();
		
		partial void OncolorChanging(string value);
		partial void OncolorChanged();
		
		partial void OndetailsChanging(string value);
		partial void OndetailsChanged();
		
		partial void OnreportDate1Changing(System.DateTime value);
		partial void OnreportDate1Changed();
		
		partial void OnreportDate2Changing(System.DateTime value);
		partial void OnreportDate2Changed();
		
		partial void OntdateChanging(System.DateTime value);
		partial void OntdateChanged();
		
		partial void OnreadersChanging(string value);
		partial void OnreadersChanged();
		
		partial void OnreadersCnameChanging(string value);
		partial void OnreadersCnameChanged();
		
		partial void OnhasFilesChanging(System.Nullable<int> value);
		partial void OnhasFilesChanged();
		
		partial void OnfileSavNameChanging(string value);
		partial void OnfileSavNameChanged();
		
		partial void OnfileTrueNameChanging(string value);
		partial void OnfileTrueNameChanged();
		#endregion
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before each write with the shared empty-name argument, and only when there is a
		/// subscriber.
		/// </summary>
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
