/*
 * Declares two exception types, YesNoException and OkCancelException, that add nothing to
 * Exception and only forward the usual message and inner-exception constructors to it.
 */
using System;

public class YesNoException : Exception
{
    public YesNoException()
        : base()
    {
    }

    public YesNoException(string message)
        : base(message)
    {
    }

    public YesNoException(string message, Exception inner)
        : base(message, inner)
    {
    }
}

public class OkCancelException : Exception
{
    public OkCancelException()
        : base()
    {
    }

    public OkCancelException(string message)
        : base(message)
    {
    }

    public OkCancelException(string message, Exception inner)
        : base(message, inner)
    {
    }
}
