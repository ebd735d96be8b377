/*
 * Drives Notebook through Program's Build, Speaker and Shown helpers. It checks that the notebook
 * starts closed and that NotebookState toggles it, that the hints panel lists acquired hints split
 * over two texts, and that paging walks object pages and stops at both ends.
 */
using Xunit;
using static Program;

public class NotebookTests
{
    [Fact]
    public void StartsClosedAndOpeningShowsWhatWasAcquiredWhileClosed()
    {
        Notebook notebook = Build(6, Speaker("a"), Speaker("b"));
        Assert.False(notebook.gameObject.activeSelf);
        notebook.SetObjectDescAquired("b", "DARKHINT");
        notebook.NotebookState();
        // The hint acquired while closed shows once opened; the second text is empty because one
        // hint is under the limit of 6.
        Assert.Equal(new[] { "b DARKHINT\n", "" }, Shown(notebook));
        notebook.NotebookState();
        Assert.False(notebook.gameObject.activeSelf);
    }

    [Fact]
    public void AllHintsListsAcquiredHintsInOrderSplitAtMaxHintsPage1()
    {
        Notebook notebook = Build(2, Speaker("a"), Speaker("b"), Speaker("c"));
        foreach (string id in new[] { "c DARKHINT", "b LITHINT", "a DARKHINT", "a LITHINT", "a SECRET" })
            notebook.SetObjectDescAquired(id[..1], id[2..]);
        notebook.NotebookState();
        // Order follows the speaker list, with LITHINT before DARKHINT, not the order of
        // acquisition. With a limit of 2, the first text holds two hints and the second the rest,
        // and SECRET is not listed.
        Assert.Equal(new[] { "a LITHINT\na DARKHINT\n", "b LITHINT\nc DARKHINT\n" }, Shown(notebook));
    }

    [Fact]
    public void ObjectPageShowsItsAcquiredDescriptionsOnly()
    {
        Notebook notebook = Build(6, Speaker("a"), Speaker("b"));
        notebook.SetObjectDescAquired("b", "LITHINT");
        notebook.SetObjectDescAquired("b", "SECRET");
        notebook.NextPage();
        // Nothing of a was acquired, yet DESC still shows and SECRET still gets bold tags around
        // an empty string.
        Assert.Equal(new[] { "a.png", "a DESC", "", "", "<b></b>" }, Shown(notebook));
        notebook.NextPage();
        Assert.Equal(new[] { "b.png", "b DESC", "b LITHINT\n", "", "<b>b SECRET</b>" }, Shown(notebook));
    }

    [Fact]
    public void PagesStopAtBothEnds()
    {
        Notebook notebook = Build(6, Speaker("a"));
        notebook.PrevPage();
        notebook.NextPage();
        notebook.NextPage();
        Assert.Equal("a.png", Shown(notebook)[0]);
        notebook.PrevPage();
        // Going back from the only object page shows the hints panel again, with both texts empty.
        Assert.Equal(new[] { "", "" }, Shown(notebook));
    }
}
