using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;


namespace LANRERIA.CommonForms
{
    public class ListViewSorter : IComparer
    {
	    internal int ColumnToSort;
    	internal SortOrder OrderOfSort;
        
        public int SortColumn
        {
            get { return ColumnToSort; }
            set
            {
                ColumnToSort = value;
            }
        }

        public SortOrder Order
        {
            get { return OrderOfSort; }
            set
            {
                OrderOfSort = value;
            }
        }

        public virtual int Compare(Object x, Object y) 
	    {
		    throw new MethodAccessException("Call virtual method");
	    }

        public  ListViewSorter()
        {
            ColumnToSort = 0;
            OrderOfSort = SortOrder.None;

        }


    }
    public class ListViewColumnSorter : ListViewSorter
    {
        

	    CaseInsensitiveComparer ObjectCompare;

        public ListViewColumnSorter()
	    {
		    ObjectCompare = new CaseInsensitiveComparer();
	    }

        public override int Compare(Object x, Object y) 
	    {
		    int aComapreResult;

		    ListViewItem artListViewItem;
		    ListViewItem artListViewItem1;

            artListViewItem = (ListViewItem)x;
            artListViewItem1 = (ListViewItem)y;
            if ((ColumnToSort > artListViewItem.SubItems.Count-1) || (ColumnToSort > artListViewItem1.SubItems.Count-1))
                return 0;
		    aComapreResult = ObjectCompare.Compare(((ListViewItem)artListViewItem).SubItems[ColumnToSort].Text, ((ListViewItem)artListViewItem1).SubItems[ColumnToSort].Text);

            if (OrderOfSort == SortOrder.Ascending)
            {
                return  aComapreResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return -aComapreResult;
            }
            else
            {
                return 0;
            };

	    }
    }




    public class ListViewColumnSorterNumber : ListViewSorter
    {

        public ListViewColumnSorterNumber()
        {
        }

        public override int Compare(Object x, Object y)
        {
            int aResult;
            ListViewItem artListViewItem;
            ListViewItem artListViewItem1;
            String dataX, dataY;
            Double valX, valY;


            artListViewItem = (ListViewItem)x;
            artListViewItem1 = (ListViewItem)y;
            if ((ColumnToSort > artListViewItem.SubItems.Count - 1) || (ColumnToSort > artListViewItem1.SubItems.Count - 1))
                return 0;

            dataX = artListViewItem.SubItems[ColumnToSort].Text;
            dataY = artListViewItem1.SubItems[ColumnToSort].Text;

            if((!Double.TryParse(dataX, out valX)) || (!Double.TryParse(dataY, out valY)))
                return 0;

            aResult = valX.CompareTo(valY);

            if (OrderOfSort == SortOrder.Ascending)
            {
                return aResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return -aResult;
            }
            else
            {
                return 0;
            };

        }


    }
    public class ListViewColumnSorterPercent : ListViewSorter
    {

        public ListViewColumnSorterPercent()
        {
        }

        public override int Compare(Object x, Object y)
        {
            int aResult;
            ListViewItem artListViewItem;
            ListViewItem artListViewItem1;
            String dataX, dataY;
            Double valX, valY;


            artListViewItem = (ListViewItem)x;
            artListViewItem1 = (ListViewItem)y;
            if ((ColumnToSort > artListViewItem.SubItems.Count - 1) || (ColumnToSort > artListViewItem1.SubItems.Count - 1))
                return 0;

            dataX = artListViewItem.SubItems[ColumnToSort].Text.TrimEnd('%');
            dataY = artListViewItem1.SubItems[ColumnToSort].Text.TrimEnd('%');

            if ((!Double.TryParse(dataX, out valX)) || (!Double.TryParse(dataY, out valY)))
                return 0;

            aResult = valX.CompareTo(valY);

            if (OrderOfSort == SortOrder.Ascending)
            {
                return aResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return -aResult;
            }
            else
            {
                return 0;
            };

        }


    }
}
