/*
 * Lets the user pick up to 24 of 47 numbered checkboxes and keeps the choice in the application's
 * persistent Properties dictionary under the keys LOG1 to LOG24. When the page appears,
 * OnAppearing clears boxes 0 to 44 and then checks the box whose number is stored in each slot.
 * When the page disappears, OnDisappearing sets every slot to -1, refills the slots with the
 * numbers of the checked boxes in ascending order, and saves. While the page is open, the
 * StateChanged handler keeps the limit by unchecking any box that pushes the count past 24.
 * setCheckBox and setLogItem each map an integer to one control or one key through a switch, and
 * getCheckCount gives the count that both the handler and the save step test.
 */
using Syncfusion.XForms.Buttons;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RALTEVO.Views
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class SelectLogItem : ContentPage
  {
    /// <summary>
    /// InitializeComponent loads the XAML and creates the chkLogItem controls, so it has to run
    /// before any other member of the page uses them.
    /// </summary>
    public SelectLogItem()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Rebuilds the checkbox state from the stored slots each time the page is shown, so edits made
    /// elsewhere to LOG1..LOG24 are picked up on the next visit.
    /// </summary>
    protected override void OnAppearing()
    {
      // Clears boxes 0 to 44 first, so the boxes checked below come from the stored slots and not
      // from the page's previous state.
      for (int i = 0; i < 45; i++)
        setCheckBox(i, false);

      // Each slot must exist and hold a boxed int, because the indexer and the unboxing cast need
      // both. A slot holding -1 matches no case in setCheckBox and checks nothing. For example,
      // LOG1=3, LOG2=7 and all other slots -1 leave only boxes 3 and 7 checked.
      setCheckBox((int)Application.Current.Properties["LOG1"]);
      setCheckBox((int)Application.Current.Properties["LOG2"]);
      setCheckBox((int)Application.Current.Properties["LOG3"]);
      setCheckBox((int)Application.Current.Properties["LOG4"]);
      setCheckBox((int)Application.Current.Properties["LOG5"]);
      setCheckBox((int)Application.Current.Properties["LOG6"]);
      setCheckBox((int)Application.Current.Properties["LOG7"]);
      setCheckBox((int)Application.Current.Properties["LOG8"]);
      setCheckBox((int)Application.Current.Properties["LOG9"]);
      setCheckBox((int)Application.Current.Properties["LOG10"]);
      setCheckBox((int)Application.Current.Properties["LOG11"]);
      setCheckBox((int)Application.Current.Properties["LOG12"]);
      setCheckBox((int)Application.Current.Properties["LOG13"]);
      setCheckBox((int)Application.Current.Properties["LOG14"]);
      setCheckBox((int)Application.Current.Properties["LOG15"]);
      setCheckBox((int)Application.Current.Properties["LOG16"]);
      setCheckBox((int)Application.Current.Properties["LOG17"]);
      setCheckBox((int)Application.Current.Properties["LOG18"]);
      setCheckBox((int)Application.Current.Properties["LOG19"]);
      setCheckBox((int)Application.Current.Properties["LOG20"]);
      setCheckBox((int)Application.Current.Properties["LOG21"]);
      setCheckBox((int)Application.Current.Properties["LOG22"]);
      setCheckBox((int)Application.Current.Properties["LOG23"]);
      setCheckBox((int)Application.Current.Properties["LOG24"]);
    }

    /// <summary>
    /// Turns the checked boxes into the compact LOG1..LOG24 list and persists it when the user
    /// leaves the page.
    /// </summary>
    protected override void OnDisappearing()
    {
      base.OnDisappearing();

      // When more than 24 boxes are checked, nothing is written and the previously stored slots
      // stay as they were. The StateChanged handler normally keeps the count at 24 or below, so
      // this branch is the usual path. It also ensures that nIndex below never goes past 23.
      if (getCheckCount() <= 24)
      {
        // nIndex is the next free slot, counted from 0. setLogItem turns it into key
        // LOG(nIndex+1).
        int nIndex = 0;

        // Every slot is reset before the refill, so slots beyond the number of checked boxes end
        // as -1 instead of keeping old numbers. For example, if five items were saved before and
        // two are checked now, LOG3 to LOG5 become -1.
        Application.Current.Properties["LOG1"] = -1;
        Application.Current.Properties["LOG2"] = -1;
        Application.Current.Properties["LOG3"] = -1;
        Application.Current.Properties["LOG4"] = -1;
        Application.Current.Properties["LOG5"] = -1;
        Application.Current.Properties["LOG6"] = -1;
        Application.Current.Properties["LOG7"] = -1;
        Application.Current.Properties["LOG8"] = -1;
        Application.Current.Properties["LOG9"] = -1;
        Application.Current.Properties["LOG10"] = -1;
        Application.Current.Properties["LOG11"] = -1;
        Application.Current.Properties["LOG12"] = -1;
        Application.Current.Properties["LOG13"] = -1;
        Application.Current.Properties["LOG14"] = -1;
        Application.Current.Properties["LOG15"] = -1;
        Application.Current.Properties["LOG16"] = -1;
        Application.Current.Properties["LOG17"] = -1;
        Application.Current.Properties["LOG18"] = -1;
        Application.Current.Properties["LOG19"] = -1;
        Application.Current.Properties["LOG20"] = -1;
        Application.Current.Properties["LOG21"] = -1;
        Application.Current.Properties["LOG22"] = -1;
        Application.Current.Properties["LOG23"] = -1;
        Application.Current.Properties["LOG24"] = -1;

        // The post-increment passes the current slot and then advances it. Because the boxes are
        // tested in ascending number, the slots fill in box order no matter the order in which the
        // user ticked them. For example, with boxes 40, 3 and 7 checked, the result is LOG1=3,
        // LOG2=7 and LOG3=40.
        if (chkLogItem0.IsChecked == true) setLogItem(nIndex++, 0);
        if (chkLogItem1.IsChecked == true) setLogItem(nIndex++, 1);
        if (chkLogItem2.IsChecked == true) setLogItem(nIndex++, 2);
        if (chkLogItem3.IsChecked == true) setLogItem(nIndex++, 3);
        if (chkLogItem4.IsChecked == true) setLogItem(nIndex++, 4);
        if (chkLogItem5.IsChecked == true) setLogItem(nIndex++, 5);
        if (chkLogItem6.IsChecked == true) setLogItem(nIndex++, 6);
        if (chkLogItem7.IsChecked == true) setLogItem(nIndex++, 7);
        if (chkLogItem8.IsChecked == true) setLogItem(nIndex++, 8);
        if (chkLogItem9.IsChecked == true) setLogItem(nIndex++, 9);
        if (chkLogItem10.IsChecked == true) setLogItem(nIndex++, 10);
        if (chkLogItem11.IsChecked == true) setLogItem(nIndex++, 11);
        if (chkLogItem12.IsChecked == true) setLogItem(nIndex++, 12);
        if (chkLogItem13.IsChecked == true) setLogItem(nIndex++, 13);
        if (chkLogItem14.IsChecked == true) setLogItem(nIndex++, 14);
        if (chkLogItem15.IsChecked == true) setLogItem(nIndex++, 15);
        if (chkLogItem16.IsChecked == true) setLogItem(nIndex++, 16);
        if (chkLogItem17.IsChecked == true) setLogItem(nIndex++, 17);
        if (chkLogItem18.IsChecked == true) setLogItem(nIndex++, 18);
        if (chkLogItem19.IsChecked == true) setLogItem(nIndex++, 19);
        if (chkLogItem20.IsChecked == true) setLogItem(nIndex++, 20);
        if (chkLogItem21.IsChecked == true) setLogItem(nIndex++, 21);
        if (chkLogItem22.IsChecked == true) setLogItem(nIndex++, 22);
        if (chkLogItem23.IsChecked == true) setLogItem(nIndex++, 23);
        if (chkLogItem24.IsChecked == true) setLogItem(nIndex++, 24);
        if (chkLogItem25.IsChecked == true) setLogItem(nIndex++, 25);
        if (chkLogItem26.IsChecked == true) setLogItem(nIndex++, 26);
        if (chkLogItem27.IsChecked == true) setLogItem(nIndex++, 27);
        if (chkLogItem28.IsChecked == true) setLogItem(nIndex++, 28);
        if (chkLogItem29.IsChecked == true) setLogItem(nIndex++, 29);
        if (chkLogItem30.IsChecked == true) setLogItem(nIndex++, 30);
        if (chkLogItem31.IsChecked == true) setLogItem(nIndex++, 31);
        if (chkLogItem32.IsChecked == true) setLogItem(nIndex++, 32);
        if (chkLogItem33.IsChecked == true) setLogItem(nIndex++, 33);
        if (chkLogItem34.IsChecked == true) setLogItem(nIndex++, 34);
        if (chkLogItem35.IsChecked == true) setLogItem(nIndex++, 35);
        if (chkLogItem36.IsChecked == true) setLogItem(nIndex++, 36);
        if (chkLogItem37.IsChecked == true) setLogItem(nIndex++, 37);
        if (chkLogItem38.IsChecked == true) setLogItem(nIndex++, 38);
        if (chkLogItem39.IsChecked == true) setLogItem(nIndex++, 39);
        if (chkLogItem40.IsChecked == true) setLogItem(nIndex++, 40);
        if (chkLogItem41.IsChecked == true) setLogItem(nIndex++, 41);
        if (chkLogItem42.IsChecked == true) setLogItem(nIndex++, 42);
        if (chkLogItem43.IsChecked == true) setLogItem(nIndex++, 43);
        if (chkLogItem44.IsChecked == true) setLogItem(nIndex++, 44);
        if (chkLogItem45.IsChecked == true) setLogItem(nIndex++, 45);
        if (chkLogItem46.IsChecked == true) setLogItem(nIndex++, 46);

        // Writes the Properties dictionary to persistent storage. The returned task is not
        // awaited, so this method returns before the write completes.
        Application.Current.SavePropertiesAsync();
      }
    }

    /// <summary>
    /// Stores a box number in one slot. nIndex 0 to 23 selects key LOG1 to LOG24, so the key is
    /// always one higher than nIndex. Any other nIndex matches no case and leaves the dictionary
    /// unchanged.
    /// </summary>
    private void setLogItem(int nIndex, int nItem)
    {
      // Each case writes exactly one key, so a call never touches more than one slot.
      switch (nIndex)
      {
        case 0:
          Application.Current.Properties["LOG1"] = nItem;
          break;
        case 1:
          Application.Current.Properties["LOG2"] = nItem;
          break;
        case 2:
          Application.Current.Properties["LOG3"] = nItem;
          break;
        case 3:
          Application.Current.Properties["LOG4"] = nItem;
          break;
        case 4:
          Application.Current.Properties["LOG5"] = nItem;
          break;
        case 5:
          Application.Current.Properties["LOG6"] = nItem;
          break;
        case 6:
          Application.Current.Properties["LOG7"] = nItem;
          break;
        case 7:
          Application.Current.Properties["LOG8"] = nItem;
          break;
        case 8:
          Application.Current.Properties["LOG9"] = nItem;
          break;
        case 9:
          Application.Current.Properties["LOG10"] = nItem;
          break;
        case 10:
          Application.Current.Properties["LOG11"] = nItem;
          break;
        case 11:
          Application.Current.Properties["LOG12"] = nItem;
          break;
        case 12:
          Application.Current.Properties["LOG13"] = nItem;
          break;
        case 13:
          Application.Current.Properties["LOG14"] = nItem;
          break;
        case 14:
          Application.Current.Properties["LOG15"] = nItem;
          break;
        case 15:
          Application.Current.Properties["LOG16"] = nItem;
          break;
        case 16:
          Application.Current.Properties["LOG17"] = nItem;
          break;
        case 17:
          Application.Current.Properties["LOG18"] = nItem;
          break;
        case 18:
          Application.Current.Properties["LOG19"] = nItem;
          break;
        case 19:
          Application.Current.Properties["LOG20"] = nItem;
          break;
        case 20:
          Application.Current.Properties["LOG21"] = nItem;
          break;
        case 21:
          Application.Current.Properties["LOG22"] = nItem;
          break;
        case 22:
          Application.Current.Properties["LOG23"] = nItem;
          break;
        case 23:
          Application.Current.Properties["LOG24"] = nItem;
          break;
      }
    }

    /// <summary>
    /// Sets the checked state of the box whose number is nIndex, from 0 to 46. A number outside
    /// that range, including the -1 used for an empty slot, matches no case and changes nothing.
    /// bValue defaults to true, so a call with only a number checks that box.
    /// </summary>
    private void setCheckBox(int nIndex, bool bValue = true)
    {
      // The case value matches the numeric suffix of the control name, the same number that
      // OnDisappearing stores in the slots. This lets a stored value round-trip back to the same
      // box.
      switch (nIndex)
      {
        case 0:
          chkLogItem0.IsChecked = bValue;
          break;

        case 1:
          chkLogItem1.IsChecked = bValue;
          break;

        case 2:
          chkLogItem2.IsChecked = bValue;
          break;
        case 3:
          chkLogItem3.IsChecked = bValue;
          break;
        case 4:
          chkLogItem4.IsChecked = bValue;
          break;
        case 5:
          chkLogItem5.IsChecked = bValue;
          break;
        case 6:
          chkLogItem6.IsChecked = bValue;
          break;
        case 7:
          chkLogItem7.IsChecked = bValue;
          break;
        case 8:
          chkLogItem8.IsChecked = bValue;
          break;
        case 9:
          chkLogItem9.IsChecked = bValue;
          break;
        case 10:
          chkLogItem10.IsChecked = bValue;
          break;
        case 11:
          chkLogItem11.IsChecked = bValue;
          break;
        case 12:
          chkLogItem12.IsChecked = bValue;
          break;
        case 13:
          chkLogItem13.IsChecked = bValue;
          break;
        case 14:
          chkLogItem14.IsChecked = bValue;
          break;
        case 15:
          chkLogItem15.IsChecked = bValue;
          break;
        case 16:
          chkLogItem16.IsChecked = bValue;
          break;
        case 17:
          chkLogItem17.IsChecked = bValue;
          break;
        case 18:
          chkLogItem18.IsChecked = bValue;
          break;
        case 19:
          chkLogItem19.IsChecked = bValue;
          break;
        case 20:
          chkLogItem20.IsChecked = bValue;
          break;
        case 21:
          chkLogItem21.IsChecked = bValue;
          break;
        case 22:
          chkLogItem22.IsChecked = bValue;
          break;
        case 23:
          chkLogItem23.IsChecked = bValue;
          break;
        case 24:
          chkLogItem24.IsChecked = bValue;
          break;

        case 25:
          chkLogItem25.IsChecked = bValue;
          break;
        case 26:
          chkLogItem26.IsChecked = bValue;
          break;
        case 27:
          chkLogItem27.IsChecked = bValue;
          break;
        case 28:
          chkLogItem28.IsChecked = bValue;
          break;
        case 29:
          chkLogItem29.IsChecked = bValue;
          break;

        case 30:
          chkLogItem30.IsChecked = bValue;
          break;
        case 31:
          chkLogItem31.IsChecked = bValue;
          break;
        case 32:
          chkLogItem32.IsChecked = bValue;
          break;
        case 33:
          chkLogItem33.IsChecked = bValue;
          break;
        case 34:
          chkLogItem34.IsChecked = bValue;
          break;
        case 35:
          chkLogItem35.IsChecked = bValue;
          break;
        case 36:
          chkLogItem36.IsChecked = bValue;
          break;
        case 37:
          chkLogItem37.IsChecked = bValue;
          break;
        case 38:
          chkLogItem38.IsChecked = bValue;
          break;
        case 39:
          chkLogItem39.IsChecked = bValue;
          break;
        case 40:
          chkLogItem40.IsChecked = bValue;
          break;
        case 41:
          chkLogItem41.IsChecked = bValue;
          break;
        case 42:
          chkLogItem42.IsChecked = bValue;
          break;
        case 43:
          chkLogItem43.IsChecked = bValue;
          break;
        case 44:
          chkLogItem44.IsChecked = bValue;
          break;
        case 45:
          chkLogItem45.IsChecked = bValue;
          break;
        case 46:
          chkLogItem46.IsChecked = bValue;
          break;

      }
    }

    /// <summary>
    /// Counts the checked boxes among all 47 controls, 0 to 46. The result ranges from 0 to 47.
    /// </summary>
    private int getCheckCount()
    {
      // Only an IsChecked value equal to true adds to the count. Any other state counts as
      // unchecked, the same test OnDisappearing uses when it fills the slots.
      int nCount = 0;

      if (chkLogItem0.IsChecked == true) nCount++;
      if (chkLogItem1.IsChecked == true) nCount++;
      if (chkLogItem2.IsChecked == true) nCount++;
      if (chkLogItem3.IsChecked == true) nCount++;
      if (chkLogItem4.IsChecked == true) nCount++;
      if (chkLogItem5.IsChecked == true) nCount++;
      if (chkLogItem6.IsChecked == true) nCount++;
      if (chkLogItem7.IsChecked == true) nCount++;
      if (chkLogItem8.IsChecked == true) nCount++;
      if (chkLogItem9.IsChecked == true) nCount++;
      if (chkLogItem10.IsChecked == true) nCount++;
      if (chkLogItem11.IsChecked == true) nCount++;
      if (chkLogItem12.IsChecked == true) nCount++;
      if (chkLogItem13.IsChecked == true) nCount++;
      if (chkLogItem14.IsChecked == true) nCount++;
      if (chkLogItem15.IsChecked == true) nCount++;
      if (chkLogItem16.IsChecked == true) nCount++;
      if (chkLogItem17.IsChecked == true) nCount++;
      if (chkLogItem18.IsChecked == true) nCount++;
      if (chkLogItem19.IsChecked == true) nCount++;
      if (chkLogItem20.IsChecked == true) nCount++;
      if (chkLogItem21.IsChecked == true) nCount++;
      if (chkLogItem22.IsChecked == true) nCount++;
      if (chkLogItem23.IsChecked == true) nCount++;
      if (chkLogItem24.IsChecked == true) nCount++;
      if (chkLogItem25.IsChecked == true) nCount++;
      if (chkLogItem26.IsChecked == true) nCount++;
      if (chkLogItem27.IsChecked == true) nCount++;
      if (chkLogItem28.IsChecked == true) nCount++;
      if (chkLogItem29.IsChecked == true) nCount++;
      if (chkLogItem30.IsChecked == true) nCount++;
      if (chkLogItem31.IsChecked == true) nCount++;
      if (chkLogItem32.IsChecked == true) nCount++;
      if (chkLogItem33.IsChecked == true) nCount++;
      if (chkLogItem34.IsChecked == true) nCount++;
      if (chkLogItem35.IsChecked == true) nCount++;
      if (chkLogItem36.IsChecked == true) nCount++;
      if (chkLogItem37.IsChecked == true) nCount++;
      if (chkLogItem38.IsChecked == true) nCount++;
      if (chkLogItem39.IsChecked == true) nCount++;
      if (chkLogItem40.IsChecked == true) nCount++;
      if (chkLogItem41.IsChecked == true) nCount++;
      if (chkLogItem42.IsChecked == true) nCount++;
      if (chkLogItem43.IsChecked == true) nCount++;
      if (chkLogItem44.IsChecked == true) nCount++;
      if (chkLogItem45.IsChecked == true) nCount++;
      if (chkLogItem46.IsChecked == true) nCount++;

      return nCount;
    }

    /// <summary>
    /// Enforces the 24-box limit as the user clicks, rather than rejecting the whole selection on
    /// exit. The count is taken after the sender's new state has been applied.
    /// </summary>
    private void CheckBox_StateChanged(object sender, StateChangedEventArgs e)
    {
      // If checking this box made the count 25, the box that raised the event is unchecked again,
      // so the other 24 selections stay as they were. If that revert raises the event once more,
      // the count is then 24 and nothing further happens.
      if (getCheckCount() > 24)
      {
        ((SfCheckBox)sender).IsChecked = false;
      }
    }
  }
}
