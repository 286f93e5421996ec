/*
 * Base for intro steps; OnComplete starts as an empty delegate, so a step can raise it with no
 * subscribers.
 */
using System;

public abstract class IntroScreenAction
{
	public Action OnComplete = delegate() {};

}
