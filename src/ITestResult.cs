/*
 * The read-only result of one test: its state, message, name, full name and ID, whether it ran and
 * passed, its duration as a double, and its stack trace.
 */
using UnityTest;

public interface ITestResult
{	
	TestResultState ResultState { get; }
	string            Message { get; }
	bool            Executed { get; }
	string            Name { get; }
	string            FullName { get; }
	string            Id { get; }
	bool            IsSuccess { get; }
	double            Duration { get; }
	string            StackTrace { get; }	
}
