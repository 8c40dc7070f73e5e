/*
 * Exposes posters through IRepository, where only GetAll and the bulk DeleteAndInsert call
 * PosterDao, each in a single call. Each repository builds its own dao in the constructor.
 */
using System;
using System.Collections.Generic;
using Quavenor.Contracts.Entry;
using Quavenor.Services.DAL.Dao;
namespace Quavenor.Services.DAL.Repository
{
    public class PosterRepository : IRepository<Poster>
    {
        private PosterDao posterDao;
        public PosterRepository()
        {
            posterDao = new PosterDao();
        }

        /// <summary>
        /// The whole list is handed to the dao in one call; this method adds no transaction or
        /// checks of its own.
        /// </summary>
        public void DeleteAndInsert(List<Poster> posterList)
        {
            this.posterDao.DeleteAndInsert(posterList);
        }
        public Poster Get(int id)
        {
            throw new NotImplementedException();
        }

        public IList<Poster> GetAll()
        {
            return posterDao.GetAll();
        }

        public bool Update(Poster o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(Poster o)
        {
            throw new NotImplementedException();
        }

        public bool Delete(int id)
        {
            throw new NotImplementedException();
        }

        public Poster Insert(Poster o)
        {
            throw new NotImplementedException();
        }

        public void Insert(List<Poster> list)
        {
            throw new NotImplementedException();
        }
    }
}
