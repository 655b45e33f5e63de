// Stand-in for the DevExpress LinqServerModeDataSource control: a data source whose select raises
// Selecting, where the page supplies the query (QueryableSource) and the key column (KeyExpression);
// the query's rows are returned as a list.
using System;
using System.Collections;
using System.Linq;
using System.Web.UI;

namespace DevExpress.Data.Linq
{
    public class LinqServerModeDataSourceSelectEventArgs : EventArgs
    {
        public string KeyExpression { get; set; }
        public IQueryable QueryableSource { get; set; }
    }

    public delegate void LinqServerModeDataSourceSelectEventHandler(object sender, LinqServerModeDataSourceSelectEventArgs e);

    public class LinqServerModeDataSource : DataSourceControl
    {
        LinqServerModeDataSourceView view;

        public string KeyExpression { get; set; }

        public event LinqServerModeDataSourceSelectEventHandler Selecting;

        protected override DataSourceView GetView(string viewName)
        {
            if (view == null) view = new LinqServerModeDataSourceView(this);
            return view;
        }

        protected override ICollection GetViewNames() { return new[] { "DefaultView" }; }

        internal IEnumerable Select()
        {
            var e = new LinqServerModeDataSourceSelectEventArgs { KeyExpression = KeyExpression };
            if (Selecting != null) Selecting(this, e);
            if (!string.IsNullOrEmpty(e.KeyExpression)) KeyExpression = e.KeyExpression;
            if (e.QueryableSource == null) return new object[0];
            // A list typed by the query's element type keeps the columns known when no row comes back.
            var rows = (IList)Activator.CreateInstance(typeof(System.Collections.Generic.List<>).MakeGenericType(e.QueryableSource.ElementType));
            foreach (object row in e.QueryableSource) rows.Add(row);
            return rows;
        }
    }

    public class LinqServerModeDataSourceView : DataSourceView
    {
        readonly LinqServerModeDataSource owner;

        public LinqServerModeDataSourceView(LinqServerModeDataSource owner) : base(owner, "DefaultView") { this.owner = owner; }

        protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
        {
            return owner.Select();
        }
    }
}
