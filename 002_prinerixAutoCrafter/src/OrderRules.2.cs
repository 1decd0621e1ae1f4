namespace prinerix.AutoCrafter
{
}
