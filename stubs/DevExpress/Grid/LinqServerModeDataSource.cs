// Stand-in for the DevExpress LinqServerModeDataSource control: returns the rows of the query Selecting gives.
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
                // Typed by the element type, so the columns are known without rows.
                var rows = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(e.QueryableSource.ElementType));
                // The whole query is read into memory on every select, and no key expression is
                // used. The DevExpress control's server mode loads only the rows the grid needs
                // and identifies rows by KeyExpression.
                foreach (object row in e.QueryableSource) rows.Add(row);
                return rows;
            }
        }
    }
}
