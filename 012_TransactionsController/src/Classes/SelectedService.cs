/*
 * Numbers the three selectable services from zero.
 */
using System.ServiceProcess;
using TransactionsController.Classes;

namespace TransactionsController.Classes
{
    public enum SelectedService : int { DataAccessing = 0, JobExcuting = 1, ServicesHelper = 2 } ;
}
