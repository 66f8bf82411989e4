/*
 * Checks that RelayCommand hands the parameter to its action and asks its predicate in CanExecute.
 */
using Xunit;

namespace com.dorrolix.framework {
	public class RelayCommandTests {
		[Fact]
		public void ExecuteHandsOnParameterAndCanExecuteAsksPredicate() {
			object received = null;
			RelayCommand command = new RelayCommand(p => received = p, p => "go".Equals(p));
			command.Execute("go");
			Assert.Equal("go", received);
			Assert.True(command.CanExecute("go"));
			Assert.False(command.CanExecute("stop"));
			// With no predicate given, CanExecute returns true.
			Assert.True(new RelayCommand(p => { }).CanExecute(null));
		}
	}
}
