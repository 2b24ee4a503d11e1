/*
 * Defines a LINQ to SQL data context and four mapped entity classes for a local database. The
 * context exposes one Table<T> per entity type. Callers query those tables or add and remove rows
 * through them, and nothing reaches the database until SubmitChanges is called on the context.
 * Ranking, Package and WordsForUpdate raise PropertyChanging before and PropertyChanged after
 * every real value change, so the change tracker and any bound UI learn of edits; AppSettings
 * raises neither event and its setters only store the value.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.ComponentModel;

namespace Teacher.Model
{
    /// <summary>
    /// Single entry point to the database: each property below hands out the table for one entity
    /// class, and the Column attributes on those classes decide the column names and SQL types that
    /// queries and inserts use.
    /// </summary>
    public class DataBaseContext : DataContext
    {

        /// <summary>
        /// The connection string is passed unchanged to DataContext; nothing here creates the
        /// database or checks that it exists, so that has to happen before the tables are used.
        /// </summary>
        public DataBaseContext(string connection)
            : base(connection)
        { }

        public Table<Package> Packages
        {
            get
            {
                // GetTable is called on every access, so the property keeps no state of its own;
                // rows added through the returned table with InsertOnSubmit are written only when
                // SubmitChanges runs on this context.
                return this.GetTable<Package>();
            }
        }

        public Table<AppSettings> AppSettings
        {
            get
            {
                return this.GetTable<AppSettings>();
            }
        }

        public Table<WordsForUpdate> WordsForUpdates
        {
            get
            {
                return this.GetTable<WordsForUpdate>();
            }
        }

        public Table<Ranking> Rankings
        {
            get
            {
                return this.GetTable<Ranking>();
            }
        }
        
    }
    /// <summary>
    /// One row of the Ranking table, with an auto-numbered Id plus How, Name, Time and IleSlow
    /// columns, all declared NOT NULL.
    /// </summary>
    [Table]
    public class Ranking : INotifyPropertyChanged, INotifyPropertyChanging
    {
        private int _Id;
        private string _Name;
        private float _Time;
        private int _IleSlow;
        private int _How;

        /// <summary>
        /// LINQ to SQL needs this parameterless constructor to create entity instances when it
        /// materializes query results.
        /// </summary>
        public Ranking()
        {

        }

        /// <summary>
        /// The database fills Id from an IDENTITY column, and AutoSync.OnInsert reads the generated
        /// value back into this property after the insert is submitted, so a value set here before
        /// insertion is replaced by the generated one.
        /// </summary>
        [Column(Storage = "_Id", IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // An equal value returns early, so assigning the same number raises no events and
                // the entity is not marked as modified; a different value raises PropertyChanging
                // before the field is written and PropertyChanged after, the order the change
                // tracker relies on.
                if (_Id != value)
                {
                    this.SendPropertyChanging();
                    _Id = value;
                    this.SendPropertyChanged("Id");
                }
            }

        }
        [Column(Storage = "_How", DbType = "Int NOT NULL")]
        public int How
        {
            get
            {
                return _How;
            }
            set
            {
                if (_How != value)
                {
                    this.SendPropertyChanging();
                    _How = value;
                    this.SendPropertyChanged("How");
                }
            }

        }


        /// <summary>
        /// The column is NOT NULL and CanBeNull is false, so a Ranking whose Name is null cannot be
        /// stored; the insert or update fails when changes are submitted.
        /// </summary>
        [Column(Storage = "_Name", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                // String inequality compares contents, so assigning an equal string held in a
                // different instance counts as no change and raises nothing.
                if (_Name != value)
                {
                    this.SendPropertyChanging();
                    _Name = value;
                    this.SendPropertyChanged("Name");
                }
            }
        }
        [Column(Storage = "_Time", DbType = "float NOT NULL")]
        public float Time
        {
            get
            {
                return _Time;
            }
            set
            {

                // Float comparison is exact: assigning 1.5f over 1.5f is skipped, but a value that
                // differs only in its last bit still raises both events.
                if (_Time != value)
                {

                    this.SendPropertyChanging();
                    _Time = value;
                    this.SendPropertyChanged("Time");

                }

            }
        }

        [Column(Storage = "_IleSlow", DbType = "Int NOT NULL")]
        public int IleSlow
        {
            get
            {
                return _IleSlow;
            }
            set
            {

                if (_IleSlow != value)
                {
                    this.SendPropertyChanging();
                    _IleSlow = value;
                    this.SendPropertyChanged("IleSlow");

                }

            }
        }
        /// <summary>
        /// Raised just before a property value changes; LINQ to SQL subscribes to it on tracked
        /// entities to learn that an entity is about to be modified.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Passes the shared empty-name args, so listeners learn only that something on this entity
        /// is about to change, not which property.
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
            // The handler is copied to a local first so that a subscriber removing itself between
            // the null check and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// One static instance carrying String.Empty as the property name is reused for every
        /// changing notification from every Ranking.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);

    }
    /// <summary>
    /// One row of the Package table: an auto-numbered Id, four NOT NULL word strings, a nullable
    /// Corectness, a NOT NULL Level, and nullable AnsweredGood and AnsweredBad counts.
    /// </summary>
    [Table]
    public class Package : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _Id;
        private string _PolishWord;
        private string _EnglishWord;
        private string _PolishWord2;
        private string _PolishWord3;
        private Double? _Corectness;
        private int _Level;
        private int? _AnsweredGood;
        private int? _AnsweredBad;
        

        public Package()
        {

        }

        /// <summary>
        /// Same identity pattern as Ranking.Id: generated by the database on insert and read back
        /// into the entity afterwards.
        /// </summary>
        [Column(Storage = "_Id", IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    this.SendPropertyChanging();
                    _Id = value;
                    this.SendPropertyChanged("Id");
                }
            }

        }
        [Column(Storage = "_PolishWord", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string PolishWord
        {
            get
            {
                return _PolishWord;
            }
            set
            {
                if (_PolishWord != value)
                {
                    this.SendPropertyChanging();
                    _PolishWord = value;
                    this.SendPropertyChanged("PolishWord");
                }
            }
        }


        [Column(Storage = "_EnglishWord", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string EnglishWord
        {
            get
            {
                return _EnglishWord;
            }
            set
            {
                if (_EnglishWord != value)
                {
                    this.SendPropertyChanging();
                    _EnglishWord = value;
                    this.SendPropertyChanged("EnglishWord");
                }
            }
        }

        /// <summary>
        /// Like the other word columns in this class, PolishWord2 is NOT NULL, so a Package must
        /// hold a non-null string here before it can be submitted.
        /// </summary>
        [Column(Storage = "_PolishWord2", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string PolishWord2
        {
            get
            {
                return _PolishWord2;
            }
            set
            {

                if (_PolishWord2 != value)
                {

                    this.SendPropertyChanging();
                    _PolishWord2 = value;
                    this.SendPropertyChanged("PolishWord2");

                }

            }
        }

        [Column(Storage = "_PolishWord3", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string PolishWord3
        {
            get
            {
                return _PolishWord3;
            }
            set
            {

                if (_PolishWord3 != value)
                {
                    this.SendPropertyChanging();
                    _PolishWord3 = value;
                    this.SendPropertyChanged("PolishWord3");
                }
            }
        }

        /// <summary>
        /// Nullable in both the property type and the column, so null is stored as SQL NULL rather
        /// than as zero.
        /// </summary>
        [Column(Storage = "_Corectness", DbType = "Float")]
        public double? Corectness
        {
            get
            {
                return _Corectness;
            }
            set
            {

                // Lifted comparison on double?: null against null counts as equal and raises
                // nothing, null against 0.5 or 0.5 against null counts as a change, and 0.5
                // against 0.5 does not.
                if (_Corectness != value)
                {
                    this.SendPropertyChanging();
                    _Corectness = value;
                    this.SendPropertyChanged("Corectness");
                }

            }
        }

        /// <summary>
        /// Unlike the answer counts below, Level is a plain int with a NOT NULL column, so a new
        /// Package is stored with 0 unless it is set.
        /// </summary>
        [Column(Storage = "_Level", DbType = "Int NOT NULL")]
            public int Level
        {
            get
            {
                return _Level;
            }
            set
            {

                if (_Level != value)
                {
                    this.SendPropertyChanging();
                    _Level = value;
                    this.SendPropertyChanged("Level");

                }

            }
        }
        /// <summary>
        /// Nullable counter columns: code that increments them has to handle null first, since in
        /// C# null + 1 evaluates to null.
        /// </summary>
        [Column(Storage = "_AnsweredGood", DbType = "Int")]
        public int? AnsweredGood
        {
            get
            {
                return _AnsweredGood;
            }
            set
            {

                if (_AnsweredGood != value)
                {
                    this.SendPropertyChanging();
                    _AnsweredGood = value;
                    this.SendPropertyChanged("AnsweredGood");

                }

            }
        }

        [Column(Storage = "_AnsweredBad", DbType = "Int")]
        public int? AnsweredBad
        {
            get
            {
                return _AnsweredBad;
            }
            set
            {
                if (_AnsweredBad != value)
                {

                    this.SendPropertyChanging();
                    _AnsweredBad = value;
                    this.SendPropertyChanged("AnsweredBad");

                }

            }
        }
        
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same notification pattern as Ranking: the shared empty-name args, with no indication of
        /// which property is changing.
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
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Shared by every Package instance for every changing notification.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);

    }

    /// <summary>
    /// A row pairing a string Key with an integer Value. It implements neither notification
    /// interface, so its setters raise no events.
    /// </summary>
    [Table]
    public class AppSettings
    {
        private int _Id;
        private string _Key;
        private int _Value;
        
        public AppSettings()
        {

        }

        [Column(Storage = "_Id", IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The inequality check only skips redundant writes; because no events are raised,
                // nothing outside is told about the change when it happens.
                if (_Id != value)
                {
                    _Id = value;
                }
            }

        }
        /// <summary>
        /// Nothing in this mapping makes Key unique, so two rows may share a key, and a lookup by
        /// Key has to decide which of them to use.
        /// </summary>
        [Column(Storage = "_Key", DbType = "NVarChar(4000) NOT NULL", CanBeNull = false)]
        public string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                if (_Key != value)
                {
                    _Key = value;
                }
            }
        }
        [Column(Storage = "_Value", DbType = "Int NOT NULL")]
        public int Value
        {
            get
            {
                return _Value;
            }
            set
            {

                if (_Value != value)
                {
                    _Value = value;
                }

            }
        }
    }

    /// <summary>
    /// Row of the WordsForUpdate table. Unlike Package, every word column is a nullable
    /// NVarChar(400): one Polish word, up to three English words, and a nullable Lev.
    /// </summary>
    [Table]
    public class WordsForUpdate : INotifyPropertyChanging, INotifyPropertyChanged
    {
        private int _Id;
        private string _PolishWord;
        private string _EnglishWord;
        private string _EnglishWord2;
        private string _EnglishWord3;
        private Nullable<DateTime> _Date;
        private Nullable<int> _Lev;
        
        public WordsForUpdate()
        {
        }

        [Column(Storage = "_Id", IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY", AutoSync = AutoSync.OnInsert)]
        public int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                if (_Id != value)
                {
                    this.SendPropertyChanging();
                    _Id = value;
                    this.SendPropertyChanged("Id");
                }
            }
        }

        /// <summary>
        /// No NOT NULL constraint here, so a null word is stored as NULL; a value longer than 400
        /// characters does not fit the column.
        /// </summary>
        [Column(Storage = "_PolishWord", DbType = "NVarChar(400)")]
        public string PolishWord
        {
            get
            {
                return _PolishWord;
            }
            set
            {
                if (_PolishWord != value)
                {
                    this.SendPropertyChanging();
                    _PolishWord = value;
                    this.SendPropertyChanged("PolishWord");
                }
            }
        }

        [Column(Storage = "_EnglishWord", DbType = "NVarChar(400)")]
        public string EnglishWord
        {
            get
            {
                return _EnglishWord;
            }
            set
            {
                if (_EnglishWord != value)
                {
                    this.SendPropertyChanging();
                    _EnglishWord = value;
                    this.SendPropertyChanged("EnglishWord");
                }
            }
        }

        [Column(Storage = "_EnglishWord2", DbType = "NVarChar(400)")]
        public string EnglishWord2
        {
            get
            {
                return _EnglishWord2;
            }
            set
            {
                if (_EnglishWord2 != value)
                {
                    this.SendPropertyChanging();
                    _EnglishWord2 = value;
                    this.SendPropertyChanged("EnglishWord2");
                }
            }
        }

        [Column(Storage = "_EnglishWord3", DbType = "NVarChar(400)")]
        public string EnglishWord3
        {
            get
            {
                return _EnglishWord3;
            }
            set
            {
                if (_EnglishWord3 != value)
                {
                    this.SendPropertyChanging();
                    _EnglishWord3 = value;
                    this.SendPropertyChanged("EnglishWord3");
                }
            }
        }

        [Column(Storage = "_Lev", DbType = "Int")]
        public int? Lev
        {
            get
            {
                return _Lev;
            }
            set
            {
                // Lifted int? comparison: setting null over null is skipped, while null to 2 or 2
                // to null raises both events.
                if (_Lev != value)
                {
                    this.SendPropertyChanging();
                    _Lev = value;
                    this.SendPropertyChanged("Lev");
                }
            }
        }

       

        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same notification pattern as the other entities, sharing the empty-name args defined
        /// below.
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
            // Copying to a local guards against the last subscriber detaching between the check
            // and the call.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private static PropertyChangingEventArgs emptyChangingEventArgs =
            new PropertyChangingEventArgs(String.Empty);

    }
}
