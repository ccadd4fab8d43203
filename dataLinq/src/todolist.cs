namespace dataLinq
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System;
	using System.ComponentModel;

	/// <summary>
	/// Row of dbo.todolist: employeeId is both the key and the link to the employee, so each
	/// employee has at most one to-do list.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.todolist")]
	public partial class todolist : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _employeeId;
		
		private string _details;
		
		/// <summary>
		/// The EntityRef is a struct; its default value means nothing is loaded or assigned yet,
		/// which is the state the employeeId setter checks.
		/// </summary>
		private EntityRef<employee> _employee;
		
		public todolist()
		{
			this._employee = default(EntityRef<employee>);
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
					// Once the employee is known, changing the key directly would leave it
					// pointing at a different row from the loaded employee, so LINQ to SQL's
					// exception is thrown instead. To move the list, assign the employee property.
					if (this._employee.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._employeeId = value;
					this.SendPropertyChanged("employeeId");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._details = value;
					this.SendPropertyChanged("details");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="employee_todolist", Storage="_employee", ThisKey="employeeId", IsForeignKey=true)]
		public employee employee
		{
			get
			{
				return this._employee.Entity;
			}
			set
			{
				employee previousValue = this._employee.Entity;
				// The second condition lets assigning null, or the same employee, still run when
				// nothing has been loaded yet. That marks the reference as assigned, so later
				// direct key changes are refused.
				if (((previousValue != value) 
							|| (this._employee.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._employee.Entity = null;
						previousValue.todolist = null;
					}
					this._employee.Entity = value;
					if ((value != null))
					{
						// Setting the employee's side first and then copying its key keeps both
						// ends agreeing. For example, assigning an employee whose employeeId is 7
						// leaves this row's employeeId at 7.
						value.todolist = this;
						this._employeeId = value.employeeId;
					}
					else
					{
						// With no employee the key falls back to 0, which is only valid if an
						// employee with id 0 exists when changes are submitted.
						this._employeeId = default(int);
					}
					this.SendPropertyChanged("employee");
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
