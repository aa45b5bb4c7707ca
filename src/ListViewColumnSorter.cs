using System;
using System.Collections;
using System.Windows.Forms;
public class ListViewColumnSorter : IComparer {
   // This class allows you to sort a ListView by clicking on a column header.
   // It compares the items in the selected column, and also works on columns
   // that contain dates. To add this code to a form: 
   // - On the form's toolbox, click the Components tab, and then drag the ListView
   //   out of the toolbox and onto your form.
   // - In the properties for the ListView in the sample, set 
   //   (Name) to listView1, 
   //   View to Details, 
   //   HideSelection to False, and 
   //   Sorting to None.
   // - Add three ColumnHeader objects to the ListView, named ttl, Author, and Pub.
   // - Below the InitializeComponent() call in the form's New() procedure, add the 
   //   following code:
   //
   //      Create an instance of a ListView column sorter and assign it to the ListView control.
   //      lvwColumnSorter = new ListViewColumnSorter();
   //      this.listView1.ListViewItemSorter = lvwColumnSorter;
   //
   // - The sample assumes that the columns in the ListView contain dates formatted in the following 
   //   pattern: d/m/y hh:mm:ss tt, for example 8/1/1998 8:30:00 AM.
   // ** You may want to modify the code to use a different date format.
   private int ColumnToSort;
   private SortOrder OrderOfSort;
   private CaseInsensitiveComparer ObjectCompare;

   // Class constructor.  Initializes various elements
   public ListViewColumnSorter() {
      // Initialize the column to '0'
      ColumnToSort = 0;
      // Initialize the sort order to 'none'
      OrderOfSort = SortOrder.None;
      // Initialize the CaseInsensitiveComparer object
      ObjectCompare = new CaseInsensitiveComparer();
   }

   // This method is inherited from the IComparer interface. It compares the two objects
   // passed as dates, or as text when they are not dates.
   public int Compare(object x, object y) {
      int Result;

      try {
         // Parse the two objects passed as a parameter into a DateTime object.
         DateTime DateX = DateTime.Parse(((ListViewItem)x).SubItems[ColumnToSort].Text);
         DateTime DateY = DateTime.Parse(((ListViewItem)y).SubItems[ColumnToSort].Text);
         // Compare the two dates
         Result = DateTime.Compare(DateX, DateY);
      }
      catch {
         // If the two entries could not be parsed as dates, use string comparison.
         Result = String.Compare(((ListViewItem)x).SubItems[ColumnToSort].Text, ((ListViewItem)y).SubItems[ColumnToSort].Text);
      }

      // Determine whether the sort order is descending.
      if (OrderOfSort == System.Windows.Forms.SortOrder.Descending) {
         // Invert the value returned by the comparison.
         Result *= -1;
      }
      // Return the result of the comparison.
      return Result;
   }

   // Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
   public int SortColumn {
      set {
         ColumnToSort = value;
      }
      get {
         return ColumnToSort;
      }
   }
   // Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
   public SortOrder Order {
      set {
         OrderOfSort = value;
      }
      get {
         return OrderOfSort;
      }
   }
}
