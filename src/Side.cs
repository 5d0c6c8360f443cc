namespace @void
{
    enum Side
    {
        None,
        Register,
        Enable,
        Run,
        Visit,
        Delete
    }
}
