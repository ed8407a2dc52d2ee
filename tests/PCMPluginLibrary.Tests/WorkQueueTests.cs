/*
 * Checks that WorkQueue is first in, first out: Pop returns items in push order, WaitWorkItemCount
 * drops by one for each Pop, and an empty queue gives null.
 */
using Xunit;

namespace PCMPluginLibrary.Tests
{
    public class WorkQueueTests
    {
        [Fact]
        public void PopsInPushOrderThenNull()
        {
            WorkQueue queue = new WorkQueue();
            WorkItem first = new WorkItem(new DriverInfo());
            WorkItem second = new WorkItem(new DriverInfo());
            queue.Push(first);
            queue.Push(second);
            Assert.Equal(2, queue.WaitWorkItemCount);

            Assert.Same(first, queue.Pop());
            Assert.Equal(1, queue.WaitWorkItemCount);
            Assert.Same(second, queue.Pop());
            Assert.Null(queue.Pop());
        }
    }
}
