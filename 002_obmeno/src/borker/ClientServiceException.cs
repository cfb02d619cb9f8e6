namespace obmeno.borker
{
}
