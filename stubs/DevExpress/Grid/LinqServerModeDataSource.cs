// Stand-in for the DevExpress LinqServerModeDataSource control: its select raises Selecting, where the page supplies the query (QueryableSource), and returns the query's rows as a list.
using System;
using System.Collections;
using System.Collections.Generic;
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
        public string KeyExpression { get; set; }
        public event LinqServerModeDataSourceSelectEventHandler Selecting;

        protected override DataSourceView GetView(string viewName) { return new View(this); }

        class View : DataSourceView
        {
            readonly LinqServerModeDataSource owner;
            public View(LinqServerModeDataSource owner) : base(owner, "DefaultView") { this.owner = owner; }

            protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
            {
                var e = new LinqServerModeDataSourceSelectEventArgs();
                if (owner.Selecting != null) owner.Selecting(owner, e);
                if (e.QueryableSource == null) return new object[0];
                // A list typed by the query's element type keeps the columns known when no row comes back.
                var rows = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e.QueryableSource.ElementType));
                foreach (object row in e.QueryableSource) rows.Add(row);
                return rows;
            }
        }
    }
}
