/*
 * Maps a dbo.reportRelation row that pairs two employees through leaderId and employeeId, which
 * together form the primary key. Each id is the foreign key of its own reference: employee follows
 * leaderId and employee1 follows employeeId. Assigning either reference moves this row from the
 * matching collection on the old employee (reportRelation or reportRelation1) to the one on the
 * new employee. It also copies the new employee's id into the key field.
 */
namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.reportRelation")]
	public partial class reportRelation : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// With a composite key each leader and employee pair appears once, but one id may occur in
		/// many pairs on either side.
		/// </summary>
		private int _leaderId;
		
		private int _employeeId;
		
		private string _leaderName;
		
		private string _employeeName;

		/// <summary>
		/// Reference resolved through leaderId, as its ThisKey states.
		/// </summary>
		private EntityRef<employee> _employee;

		/// <summary>
		/// Reference resolved through employeeId. The property names do not show which side is
		/// which, so go by ThisKey.
		/// </summary>
		private EntityRef<employee> _employee1;

		public reportRelation()
		{
			this._employee = default(EntityRef<employee>);
			this._employee1 = default(EntityRef<employee>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leaderId", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int leaderId
		{
			get
			{
				return this._leaderId;
			}
			set
			{
				if ((this._leaderId != value))
				{
					// Guarded by _employee, not _employee1: leaderId is locked once the reference
					// it feeds is loaded or assigned.
					if (this._employee.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnleaderIdChanging(value);
					this.SendPropertyChanging();
					this._leaderId = value;
					this.SendPropertyChanged("leaderId");
					this.OnleaderIdChanged();
				}
			}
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
					// Guarded by _employee1, the reference that reads employeeId.
					if (this._employee1.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_leaderName", DbType="NVarChar(20)")]
		public string leaderName
		{
			get
			{
				return this._leaderName;
			}
			set
			{
				if ((this._leaderName != value))
				{
					this.OnleaderNameChanging(value);
					this.SendPropertyChanging();
					this._leaderName = value;
					this.SendPropertyChanged("leaderName");
					this.OnleaderNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_employeeName", DbType="NVarChar(20)")]
		public string employeeName
		{
			get
			{
				return this._employeeName;
			}
			set
			{
				if ((this._employeeName != value))
				{
					this.OnemployeeNameChanging(value);
					this.SendPropertyChanging();
					this._employeeName = value;
					this.SendPropertyChanged("employeeName");
					this.OnemployeeNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_reportRelation", Storage="_employee", ThisKey="leaderId", IsForeignKey=true)]
		public employee employee
		{
			get
			{
				return this._employee.Entity;
			}
			set
			{
				employee previousValue = this._employee.Entity;
				if (((previousValue != value) 
							|| (this._employee.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._employee.Entity = null;
						// After this side is cleared, the row is removed from the old employee's
						// reportRelation collection.
						previousValue.reportRelation.Remove(this);
					}
					this._employee.Entity = value;
					if ((value != null))
					{
						// Adds the row to the new employee's collection, then copies that
						// employee's id. For example, an employee with employeeId 3 gives leaderId
						// 3 and leaves employeeId unchanged.
						value.reportRelation.Add(this);
						this._leaderId = value.employeeId;
					}
					else
					{
						this._leaderId = default(int);
					}
					this.SendPropertyChanged("employee");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_reportRelation1", Storage="_employee1", ThisKey="employeeId", IsForeignKey=true)]
		public employee employee1
		{
			get
			{
				return this._employee1.Entity;
			}
			set
			{
				employee previousValue = this._employee1.Entity;
				if (((previousValue != value) 
							|| (this._employee1.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._employee1.Entity = null;
						previousValue.reportRelation1.Remove(this);
					}
					this._employee1.Entity = value;
					if ((value != null))
					{
						// Continuing the example, assigning an employee with employeeId 8 here
						// sets employeeId 8, so the key becomes (3, 8).
						value.reportRelation1.Add(this);
						this._employeeId = value.employeeId;
					}
					else
					{
						this._employeeId = default(int);
					}
					this.SendPropertyChanged("employee1");
				}
			}
		}


		
		#region Changing and Changed Handlers
		
		partial void OnCreated();
		
		partial void OnleaderIdChanging(int value);
		partial void OnleaderIdChanged();
		
		partial void OnemployeeIdChanging(int value);
		partial void OnemployeeIdChanged();
		
		partial void OnleaderNameChanging(string value);
		partial void OnleaderNameChanged();
		
		partial void OnemployeeNameChanging(string value);
		partial void OnemployeeNameChanged();
		#endregion
		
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
