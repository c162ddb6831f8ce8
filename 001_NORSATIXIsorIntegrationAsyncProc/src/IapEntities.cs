/*
 * Maps three related tables onto an Entity Framework ObjectContext: operations, state types and
 * operation courses. The two assembly-level relationship attributes link them. One StateType has
 * many Operations, and one Operation has many OperationCourses. IapEntities builds one ObjectQuery
 * per entity set on first use and keeps it for the life of the context. It also offers an AddTo
 * method per set and a lookup of a state type by key. Each entity class wraps its columns in
 * properties that notify the change tracker. Its navigation properties go through the
 * RelationshipManager, using the relationship names declared in the assembly attributes.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using NORSATIX.Isor.Common.Utils;

[assembly: EdmSchema]
[assembly: EdmRelationship("NORSATIX.Isor.Integration.AsyncProcessingDAL", "StateType_Operation", "StateType", RelationshipMultiplicity.One, typeof(NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType), "Operations", RelationshipMultiplicity.Many, typeof(NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation))]
[assembly: EdmRelationship("NORSATIX.Isor.Integration.AsyncProcessingDAL", "Operation_OperationCourse", "Operation", RelationshipMultiplicity.One, typeof(NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation), "OperationCourses", RelationshipMultiplicity.Many, typeof(NORSATIX.Isor.Integration.AsyncProcessingDAL.OperationCourse))]

namespace NORSATIX.Isor.Integration.AsyncProcessingDAL
{
    /// <summary>
    /// Context whose default container name is "IapEntities"; the entity set names passed to
    /// CreateQuery and AddObject below must exist in that container, or queries and adds fail at
    /// run time.
    /// </summary>
    public class IapEntities : ObjectContext
    {
        /// <summary>
        /// Each query field stays null until its property is first read; after that the same
        /// ObjectQuery instance is reused by every later read on this context.
        /// </summary>
        private ObjectQuery<Operation> _Table_Operations;
        private ObjectQuery<StateType> _Table_StateTypes;
        private ObjectQuery<OperationCourse> _Table_OperationCourses;

        /// <summary>
        /// Získat kontext
        /// </summary>
        /// <returns>Kontext knihovny</returns>
        public static IapEntities GetContext()
        {
            // Each call builds a fresh context with the configured connection; nothing is cached
            // between calls, so the caller owns the instance and should dispose it.
            return new IapEntities();
        }


        /// <summary>
        /// Returns the state type whose key equals id, or null; res is null on success and also
        /// when no row matches, and carries an error text only when the query threw, so callers
        /// must check res to tell "not found" from "failed".
        /// </summary>
        public StateType VraťStavOperace(long id, out string res)
        {
            // Both outputs are cleared first, so the out parameter is assigned on every path,
            // including the catch path.
            StateType exrezultat = null; res = null;
            try
            {
                // The Where is translated to SQL and FirstOrDefault runs it against the store
                // here, so connection and query errors surface inside this try; for example, id 7
                // with no row gives null and res stays null.
                exrezultat = Table_StateTypes.Where(it => it.IdStateType == id).FirstOrDefault();
            }
            catch (Exception ex)
            {
                // The fixed prefix marks which lookup failed; the rest of the text is built from
                // the exception by HelperCommon.GetExceptionMessageTreeValues, and the exception
                // itself is not rethrown.
                res = "VRAŤSTAVOPERACE " + HelperCommon.GetExceptionMessageTreeValues(ex);
            }
            return exrezultat;
        }

        /// <summary>
        /// The "name=" form makes Entity Framework read the connection string named
        /// ISOR_IAP_Entities from the application configuration.
        /// </summary>
        public IapEntities() : base("name=ISOR_IAP_Entities", "IapEntities")
        {
        }

        /// <summary>
        /// Accepts either a full entity connection string or the "name=" form; the container name
        /// stays fixed.
        /// </summary>
        public IapEntities(string connectionString) : base(connectionString, "IapEntities")
        {
        }

        /// <summary>
        /// Uses an already built EntityConnection, for example one shared with other code or opened
        /// by the caller.
        /// </summary>
        public IapEntities(EntityConnection connection) : base(connection, "IapEntities")
        {
        }

        /// <summary>
        /// Query over the Table_Operations entity set; further LINQ on it is composed into one
        /// store query when it is enumerated.
        /// </summary>
        public ObjectQuery<Operation> Table_Operations
        {
            get
            {
                if (_Table_Operations == null)
                {
                    // Created once and cached in the field, so repeated reads do not rebuild the
                    // query object.
                    _Table_Operations = CreateQuery<Operation>("Table_Operations");
                }
                return _Table_Operations;
            }
        }

        /// <summary>
        /// Query over the Table_StateTypes set, built lazily in the same way as Table_Operations.
        /// </summary>
        public ObjectQuery<StateType> Table_StateTypes
        {
            get
            {
                if (_Table_StateTypes == null)
                {
                    _Table_StateTypes = CreateQuery<StateType>("Table_StateTypes");
                }
                return _Table_StateTypes;
            }
        }

        /// <summary>
        /// Query over the Table_OperationCourses set, built lazily in the same way as
        /// Table_Operations.
        /// </summary>
        public ObjectQuery<OperationCourse> Table_OperationCourses
        {
            get
            {
                if (_Table_OperationCourses == null)
                {
                    _Table_OperationCourses = CreateQuery<OperationCourse>("Table_OperationCourses");
                }
                return _Table_OperationCourses;
            }
        }

        /// <summary>
        /// Attaches the operation in the Added state under the Table_Operations set; it is written
        /// to the database only when the context saves changes.
        /// </summary>
        public void AddToTable_Operations(Operation operation)
        {
            AddObject("Table_Operations", operation);
        }

        /// <summary>
        /// Adds the state type to the Table_StateTypes set in the Added state.
        /// </summary>
        public void AddToTable_StateTypes(StateType stateType)
        {
            AddObject("Table_StateTypes", stateType);
        }

        /// <summary>
        /// Adds the course to the Table_OperationCourses set in the Added state; an Operation
        /// linked through its navigation property is tracked with it.
        /// </summary>
        public void AddToTable_OperationCourses(OperationCourse operationCourse)
        {
            AddObject("Table_OperationCourses", operationCourse);
        }
    }


    /// <summary>
    /// Operation entity keyed by IdOperation; it belongs to at most one StateType and owns a
    /// collection of OperationCourse rows.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Integration.AsyncProcessingDAL", Name="Operation")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class Operation : EntityObject
    {
        private global::System.Int64 _IdOperation;
        private global::System.String _OperationCode;
        private global::System.String _ContextKey;
        private global::System.String _DataProcessing;
        private global::System.DateTime _Lastmodified;
        /// <summary>
        /// New instances start active even when built with the parameterless constructor.
        /// </summary>
        private global::System.Boolean _IsActive = true;
        private global::System.DateTime _Created;

        /// <summary>
        /// Create a new Operation object.
        /// </summary>
        /// <param name="idOperation">Initial value of the IdOperation property.</param>
        /// <param name="operationCode">Initial value of the OperationCode property.</param>
        /// <param name="contextKey">Initial value of the ContextKey property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="created">Initial value of the Created property.</param>
        public static Operation CreateOperation(global::System.Int64 idOperation, global::System.String operationCode, global::System.String contextKey, global::System.DateTime lastmodified, global::System.Boolean isActive, global::System.DateTime created)
        {
            // Only the non-nullable columns are set here; DataProcessing stays null until
            // assigned.
            Operation operation = new Operation();
            operation.IdOperation = idOperation;
            operation.OperationCode = operationCode;
            operation.ContextKey = contextKey;
            operation.Lastmodified = lastmodified;
            operation.IsActive = isActive;
            operation.Created = created;
            return operation;
        }
        /// <summary>
        /// Entity key; once the object is tracked, changing it is rejected by the change tracker,
        /// so set it before adding the entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdOperation
        {
            get
            {
                return _IdOperation;
            }
            set
            {
                // The equality check skips notification when the value is unchanged, so assigning
                // the same value does not mark the entity modified.
                if (_IdOperation != value)
                {
                    // Changing must be reported before the field is written and Changed after it,
                    // so the tracker can record the original value and then flag the property as
                    // modified.
                    ReportPropertyChanging("IdOperation");
                    _IdOperation = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdOperation");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String OperationCode
        {
            get
            {
                return _OperationCode;
            }
            set
            {
                if (_OperationCode != value)
                {
                    ReportPropertyChanging("OperationCode");
                    // The false argument marks the column non-nullable, so assigning null throws a
                    // ConstraintException instead of storing it.
                    _OperationCode = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("OperationCode");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ContextKey
        {
            get
            {
                return _ContextKey;
            }
            set
            {
                if (_ContextKey != value)
                {
                    ReportPropertyChanging("ContextKey");
                    // Same non-null rule as OperationCode: null is rejected here, not at save
                    // time.
                    _ContextKey = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ContextKey");
                }
            }
        }
        /// <summary>
        /// The only nullable column of Operation; CreateOperation leaves it null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String DataProcessing
        {
            get
            {
                return _DataProcessing;
            }
            set
            {
                if (_DataProcessing != value)
                {
                    ReportPropertyChanging("DataProcessing");
                    // The true argument allows null, so clearing this value is accepted.
                    _DataProcessing = StructuralObject.SetValidValue(value, true);
                    ReportPropertyChanged("DataProcessing");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                if (_Lastmodified != value)
                {
                    ReportPropertyChanging("Lastmodified");
                    // DateTime is a value type, so the single-argument SetValidValue has no null
                    // to reject.
                    _Lastmodified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                if (_IsActive != value)
                {
                    ReportPropertyChanging("IsActive");
                    // Flipping the flag is tracked like any other column and reaches the database
                    // on save.
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Created
        {
            get
            {
                return _Created;
            }
            set
            {
                if (_Created != value)
                {
                    ReportPropertyChanging("Created");
                    // Value comes from the caller or the factory; no default time is filled in.
                    _Created = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Created");
                }
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Integration.AsyncProcessingDAL", "StateType_Operation", "StateType")]
        public StateType StateType
        {
            get
            {
                // Returns the related StateType only if it is already loaded or attached;
                // otherwise the result is null even when the database row has a state.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StateType>("NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType_Operation", "StateType").Value;
            }
            // Assigning sets or replaces the Operation's side of the StateType_Operation link, and
            // the tracker updates the StateType's Operations collection to match.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StateType>("NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType_Operation", "StateType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<StateType> StateTypeReference
        {
            get
            {
                // Gives access to the reference object itself, for example to call Load or read
                // its EntityKey without loading the StateType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StateType>("NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType_Operation", "StateType");
            }
            set
            {
                // A non-null reference is installed as the relationship end, as happens during
                // deserialization; null instead clears the related StateType and returns nothing
                // else.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<StateType>("NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType_Operation", "StateType", value);
                    return;
                }
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<StateType>("NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType_Operation", "StateType").Value = null;
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Integration.AsyncProcessingDAL", "Operation_OperationCourse", "OperationCourses")]
        public EntityCollection<OperationCourse> OperationCourses
        {
            get
            {
                // Returns the live related collection; items not yet loaded are absent until the
                // collection is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<OperationCourse>("NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation_OperationCourse", "OperationCourses");
            }
            set
            {
                // Only a non-null collection is installed; assigning null leaves the existing
                // collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<OperationCourse>("NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation_OperationCourse", "OperationCourses", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Integration.AsyncProcessingDAL", Name="StateType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class StateType : EntityObject
    {
        /// <summary>
        /// Backing fields for the three non-nullable columns; IdStateType is the entity key used by
        /// VraťStavOperace.
        /// </summary>
        private global::System.Int64 _IdStateType;
        private global::System.String _StateTypeCodeCz;
        private global::System.String _StateTypeCodeEn;

        /// <summary>
        /// Create a new StateType object.
        /// </summary>
        /// <param name="idStateType">Initial value of the IdStateType property.</param>
        /// <param name="stateTypeCodeCz">Initial value of the StateTypeCodeCz property.</param>
        /// <param name="stateTypeCodeEn">Initial value of the StateTypeCodeEn property.</param>
        public static StateType CreateStateType(global::System.Int64 idStateType, global::System.String stateTypeCodeCz, global::System.String stateTypeCodeEn)
        {
            // All three columns are required, so the factory sets all of them.
            StateType stateType = new StateType();
            stateType.IdStateType = idStateType;
            stateType.StateTypeCodeCz = stateTypeCodeCz;
            stateType.StateTypeCodeEn = stateTypeCodeEn;
            return stateType;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdStateType
        {
            get
            {
                return _IdStateType;
            }
            set
            {
                // Key property with the same change-tracking pattern as IdOperation.
                if (_IdStateType != value)
                {
                    ReportPropertyChanging("IdStateType");
                    _IdStateType = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdStateType");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String StateTypeCodeCz
        {
            get
            {
                return _StateTypeCodeCz;
            }
            set
            {
                if (_StateTypeCodeCz != value)
                {
                    ReportPropertyChanging("StateTypeCodeCz");
                    // Null is rejected because the column is declared non-nullable.
                    _StateTypeCodeCz = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("StateTypeCodeCz");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String StateTypeCodeEn
        {
            get
            {
                return _StateTypeCodeEn;
            }
            set
            {
                if (_StateTypeCodeEn != value)
                {
                    ReportPropertyChanging("StateTypeCodeEn");
                    // Same non-null rule as StateTypeCodeCz.
                    _StateTypeCodeEn = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("StateTypeCodeEn");
                }
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Integration.AsyncProcessingDAL", "StateType_Operation", "Operations")]
        public EntityCollection<Operation> Operations
        {
            get
            {
                // Operations pointing at this state through StateType_Operation; the collection is
                // kept in step when an Operation's StateType is assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Operation>("NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType_Operation", "Operations");
            }
            set
            {
                // As with OperationCourses, a null assignment is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Operation>("NORSATIX.Isor.Integration.AsyncProcessingDAL.StateType_Operation", "Operations", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="NORSATIX.Isor.Integration.AsyncProcessingDAL", Name="OperationCourse")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class OperationCourse : EntityObject
    {
        /// <summary>
        /// Backing fields; IdOperationCourse is the key and the other three columns are required.
        /// </summary>
        private global::System.Int64 _IdOperationCourse;
        private global::System.DateTime _Lastmodified;
        /// <summary>
        /// New courses start active by default, matching Operation.
        /// </summary>
        private global::System.Boolean _IsActive = true;
        private global::System.String _Course;

        /// <summary>
        /// Create a new OperationCourse object.
        /// </summary>
        /// <param name="idOperationCourse">Initial value of the IdOperationCourse property.</param>
        /// <param name="lastmodified">Initial value of the Lastmodified property.</param>
        /// <param name="isActive">Initial value of the IsActive property.</param>
        /// <param name="course">Initial value of the Course property.</param>
        public static OperationCourse CreateOperationCourse(global::System.Int64 idOperationCourse, global::System.DateTime lastmodified, global::System.Boolean isActive, global::System.String course)
        {
            // Sets every column; the parent Operation must be linked separately through the
            // Operation or OperationReference property.
            OperationCourse operationCourse = new OperationCourse();
            operationCourse.IdOperationCourse = idOperationCourse;
            operationCourse.Lastmodified = lastmodified;
            operationCourse.IsActive = isActive;
            operationCourse.Course = course;
            return operationCourse;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 IdOperationCourse
        {
            get
            {
                return _IdOperationCourse;
            }
            set
            {
                if (_IdOperationCourse != value)
                {
                    ReportPropertyChanging("IdOperationCourse");
                    // Key value; like the other keys it should be set before the entity is
                    // tracked.
                    _IdOperationCourse = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IdOperationCourse");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime Lastmodified
        {
            get
            {
                return _Lastmodified;
            }
            set
            {
                if (_Lastmodified != value)
                {
                    ReportPropertyChanging("Lastmodified");
                    // Tracked like the other columns; no timestamp is filled in automatically.
                    _Lastmodified = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Lastmodified");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsActive
        {
            get
            {
                return _IsActive;
            }
            set
            {
                if (_IsActive != value)
                {
                    ReportPropertyChanging("IsActive");
                    // The equality guard means assigning the current value raises no change
                    // notification.
                    _IsActive = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("IsActive");
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Course
        {
            get
            {
                return _Course;
            }
            set
            {
                if (_Course != value)
                {
                    ReportPropertyChanging("Course");
                    // Course is non-nullable, so null throws a ConstraintException here.
                    _Course = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Course");
                }
            }
        }

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("NORSATIX.Isor.Integration.AsyncProcessingDAL", "Operation_OperationCourse", "Operation")]
        public Operation Operation
        {
            get
            {
                // Returns the owning Operation only if it is loaded or attached; otherwise null.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operation>("NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation_OperationCourse", "Operation").Value;
            }
            // Assigning links this course to the given Operation, and the tracker adds it to that
            // Operation's OperationCourses.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operation>("NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation_OperationCourse", "Operation").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Operation> OperationReference
        {
            get
            {
                // Exposes the reference end so callers can load the parent Operation on demand or
                // read its key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operation>("NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation_OperationCourse", "Operation");
            }
            set
            {
                // Non-null installs the given reference as the relationship end; null detaches the
                // course from its Operation instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Operation>("NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation_OperationCourse", "Operation", value);
                    return;
                }
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Operation>("NORSATIX.Isor.Integration.AsyncProcessingDAL.Operation_OperationCourse", "Operation").Value = null;
            }
        }

        #endregion
    }
}
